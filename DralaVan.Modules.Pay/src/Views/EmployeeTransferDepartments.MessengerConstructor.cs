/*
 * Shows a page built from a header and list of transfer labor codes and, when an item is picked,
 * shrinks the page away while broadcasting the pick through the weak-reference messenger.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Commands;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmployeeTransferDepartments : ContentPage
{
    public EmployeeTransferDepartments(string header, List<TransferLaborCodes> departments, bool isMultipleSelect = false)
    {

        InitializeComponent();
        // The command's can-execute always returns true, so every item stays selectable.
        var viewModel = new EmployeeTransferDepartmentsViewModel(new AsyncCommand<TransferLaborCodes>((item) =>
        {
            // The animation is not awaited, so the message below is sent at once while the page is
            // still shrinking to zero scale.
            this.Animate("scaleAnimation", v => Scale = v, 1, 0, 16, easing: Easing.CubicInOut);
            WeakReferenceMessenger.Default.Send(new EmployeeTransferLaborChanged(item));
            return Task.CompletedTask;
        }, (parameter) => true), header, departments, isMultipleSelect);
        BindingContext = viewModel;
    }
}
