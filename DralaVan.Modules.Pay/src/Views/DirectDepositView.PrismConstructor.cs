namespace DralaVan.Modules.Pay.Views;

/// <summary> Page to show Direct Deposit Details </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DirectDepositView
{
    public DirectDepositView()
    {
        // Hides the Shell navigation bar for this page only.
        Shell.SetNavBarIsVisible(this, false);
        // The view model is set as BindingContext before InitializeComponent, so XAML bindings
        // resolve against it on first load.
        BindingContext = App.Current.Container.Resolve<DirectDepositViewModel>();
        InitializeComponent();
    }
}
