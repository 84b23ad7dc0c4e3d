using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Modules.Settings.Helpers;
using DralaVan.Modules.Settings.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;

namespace DralaVan.Modules.Settings.ViewModels
{
    /// <summary>
    /// Every titleFAQn/descFAQn pair in order; the titleFAQ15 entry carries the app store link, as
    /// on the feedback page, and the link that opens the feedback page.
    /// </summary>
    public partial class FAQViewModel : ViewModelBase
    {
        const int FaqCount = 15;
        readonly IWebView _webView;

        public List<AccordianModel> FAQ { get; }

        public ICommand NavigateToAppStoreCommand { get; }

        public ICommand FeedbackCommand { get; }

        public FAQViewModel(IWebView webView)
        {
            _webView = webView;
            FAQ = Enumerable.Range(1, FaqCount)
                .Select(i => new AccordianModel(TextHelper.GetText($"titleFAQ{i}"), TextHelper.GetText($"descFAQ{i}")))
                .ToList();
            var appStoreLink = FAQ.FirstOrDefault(f => f.Title == TextHelper.GetText("titleFAQ15"));
            if (appStoreLink != null)
            {
                appStoreLink.IsAppStoreLinkVisible = appStoreLink.IsSubmitFeedbackLinkVisible = true;
            }
            NavigateToAppStoreCommand = new Command(NavigateToAppStore);
            FeedbackCommand = new Command(async () => await Shell.Current.GoToAsync("AppFeedback"));
        }

        private void NavigateToAppStore()
        {
            try
            {
                string url = DeviceInfo.Platform == DevicePlatform.Android
                ? $"market://details?id=com.example.mobile"
                : $"itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=000000000&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software";
                _webView.LoadWebView(url);
            }
            catch (Exception)
            {
                Shell.Current.DisplayAlert("Error", "Failed to open web viwer", ResourceHelper.GetText("AlertOk"));
            }
        }
    }
}
