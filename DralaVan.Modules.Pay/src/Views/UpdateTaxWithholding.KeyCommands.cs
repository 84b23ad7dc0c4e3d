/*
 * Builds the tax withholding update page around its view model, and passes keyboard shortcut
 * requests to that view model when it supports stack navigation.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Controls.StackNavigation;
using DralaVan.Shared.CustomControls;
using DralaVan.Shared.Models.ContextAwareSupport.KeyboardSupport;
using DralaVan.Shared.Services;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UpdateTaxWithholding : ContentPage
{
    public UpdateTaxWithholding(UpdateTaxWithholdingViewModel? viewModel)
    {
        InitializeComponent();

        // A null title leaves the navbar's current title unchanged.
        if (viewModel.PageTitle != null)
        {
            PageNavbar.PageTitle = viewModel.PageTitle;
        }

        BindingContext = viewModel;
    }

    public string? PageId => "Update Tax Withholding";

    public IList<KeyCommand?> KeyCommands()
    {
        // Key commands come from the binding context, so replacing BindingContext changes which
        // shortcuts the page reports.
        if (BindingContext is IStackNavigationContextAware stackNavigationContextAware)
        {
            return stackNavigationContextAware.KeyCommands();
        }

        // Any other context yields a new empty list rather than null.
        return new List<KeyCommand?>();
    }
}
