/*
 * Sets up the expense reports page by binding it to its view model, marking its own type as the
 * current tab, and filling the language label with localized reports text.
 */
using DralaVan.Core.Shared.Extensions;
using DralaVan.Core.Shared.Navigation.Services;
using DralaVan.Core.Shared.Views;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Services.Localization;
using Telerik.Maui.Controls;
using Resources = DralaVan.Shared.Resources.Resources;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseReports : ContentPage
{
	public ExpenseReports(ExpenseReportsViewModel viewModel, INavigationService navigationService, ILocalizationService localizationService)
	{
		InitializeComponent();

		BindingContext = viewModel;

		ExpenseTabs.SetCurrentTabType(typeof(ExpenseReports));

		// The label text is read once here, in the constructor, and is not set again in this code.
		LanguageLabel.Text = localizationService.GetValue(nameof(Resources.Reports));
	}
}
