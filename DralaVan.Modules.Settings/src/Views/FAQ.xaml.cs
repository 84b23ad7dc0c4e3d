/*
 * Compiled XAML page whose constructor receives its view model and binds the page to it.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Settings.ViewModels;

namespace DralaVan.Modules.Settings.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FAQ : ContentPage
{
	public FAQ(FAQViewModel vm)
	{
		InitializeComponent();
		// Set after InitializeComponent, so the bindings it creates resolve against this view
		// model.
		BindingContext = vm;
	}
}
