/*
 * Page that binds to its view model and forwards navigation events to it, skipping the arrival
 * load when the view model's back-navigation flag is set.
 */
using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class MFAEnterCodeView : ContentPage
{
    MFAEnterCodeViewModel _vm;

    #region Constants
    const string _googleAuth = "GoogleAuth";
    const string _voice = "VOICE";
    const string _sms = "SMS";
    const string _email = "Email";
    #endregion

    public MFAEnterCodeView(MFAEnterCodeViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
        // Kept in a field so both navigation overrides can reach the view model directly.
        _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        //if back button is pressed, we will not want the data to load again.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.OnNavigatedTo();
        }
    }

    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        base.OnNavigatedFrom(args);
        // Runs on every departure, unlike the arrival call, which the flag can skip.
        _vm.OnNavigatedFrom();
    }
}
