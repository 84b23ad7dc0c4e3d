/*
 * Builds the time card view, then makes each remarks item label show that item's formatted
 * approval text.
 */
using Microsoft.Maui.Controls;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
    public ManageEmployeeTimeCard()
    {
        InitializeComponent();

        // Must follow InitializeComponent, which creates RemarksInput and its template.
        RemarksInput.ItemTemplate.SetBinding(
            Label.TextProperty,
            new Binding(nameof(TimeCardApprovalData.FormattedApprovalText), mode: BindingMode.OneWay));
        RemarksInput.ItemTemplate.SetBinding(BindableObject.BindingContextProperty, ".");
    }
}
