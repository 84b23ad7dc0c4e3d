/*
 * Gives the page a parameterless constructor whose only job is to build its controls from the
 * compiled XAML markup.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Shared.Shared.Services;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmployeeAddEditPunchOrHours : ContentPage
{
	public EmployeeAddEditPunchOrHours()
	{
		// Must run first, because elements named in the XAML stay null until it has run.
		InitializeComponent();
	}
}
