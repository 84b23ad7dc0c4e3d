using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class LoginView : ContentPage
{
	/// <summary>
	/// View model arrives through dependency injection, so the page must be resolved from the
	/// container.
	/// </summary>
	public LoginView(LoginViewModel loginViewModel)
	{
		InitializeComponent();
		// Set after InitializeComponent so XAML bindings resolve against the view model.
		BindingContext = loginViewModel;
	}
}
