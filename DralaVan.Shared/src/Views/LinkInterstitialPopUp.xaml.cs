/*
 * A modal page shows a URL and lets the user dismiss it or open the link. Opening first hands the
 * URL to the IWebView service; if that call throws, it falls back to the system launcher. The
 * modal is popped without animation once either call returns.
 */
using DralaVan.Shared.PlatformInterfaces;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System;

namespace DralaVan.Shared.Views
{
    public partial class LinkInterstitialPopUp : ContentPage
    {
        private string _url = string.Empty;

        public LinkInterstitialPopUp(string URL)
        {
            InitializeComponent();
            // Kept so that NavigateLink_Tapped can open the same URL that is shown.
            _url = URL;
            lblURLLink.Text = _url;
        }
        private void RemovePage_Tapped(object sender, EventArgs e)
        {   
            Application.Current.MainPage.Navigation.PopModalAsync(false);
        }
        private void NavigateLink_Tapped(object sender, EventArgs e)
        {
            var iWebview = DralaVan.Shared.Helpers.ResolveServiceHelper.GetService<IWebView>();

            try
            {
                iWebview.LoadWebView(_url);
                Application.Current.MainPage.Navigation.PopModalAsync(false);
            }
            catch (Exception)
            {
                try
                {
                    Launcher.TryOpenAsync(_url);
                }
                catch (Exception)
                {
                    // When the launcher also throws, the modal stays open.
                    return;
                }
                Application.Current.MainPage.Navigation.PopModalAsync(false);
            }
        }

    }
}
