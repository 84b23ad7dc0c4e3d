using DralaVan.Modules.Auth.ViewModels;

namespace DralaVan.Modules.Auth.Views;

public partial class SSOLoginView : ContentPage
{
    SSOLoginViewModel _vm;

    public SSOLoginView(SSOLoginViewModel vm)
    {
        InitializeComponent();

        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }

    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        base.OnNavigatedFrom(args);
        _vm.OnNavigatedFrom();
    }

    /// <summary>
    /// Once the provider returns to a callback address, the page body is the sign-in result (the
    /// Android web view renderer did the same).
    /// </summary>
    private async void SSOWebView_Navigated(object sender, WebNavigatedEventArgs e)
    {
        if (ssoWebView.CallbackUris != null && e.Url != null && ssoWebView.CallbackUris.Any(e.Url.ToLower().Contains))
        {
            var result = await ssoWebView.EvaluateJavaScriptAsync("document.body.innerText");
            await _vm.CompleteSSOLogin(result);
        }
    }
}
