/*
 * Wires the login page to its injected view model and forwards the page's navigation events to it.
 */
using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class LoginView : ContentPage
{
	private LoginViewModel _vm;

	public LoginView(LoginViewModel loginViewModel)
	{
		InitializeComponent();
		// One instance serves as both the binding source and the receiver of the navigation
		// callbacks below.
		BindingContext = _vm = loginViewModel;
	}

	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		_vm?.OnNavigatedTo();
	}

	protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
	{
		base.OnNavigatedFrom(args);
		_vm?.OnNavigatedFrom();
	}
}
