using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;
using System.Net;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Settings.Models;
using DralaVan.Modules.Settings.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Settings.Helpers;

namespace DralaVan.Modules.Settings.ViewModels
{
    public partial class AppFeedbackViewModel : ViewModelBase
    {
        readonly IMobileAuthHcmClient _authenticatedSecureClient;
        readonly IActivityIndicator _activityIndicator;
        readonly IAlertsHelper _alertsHelper;
        readonly IAppUtil _appUtil;
        readonly ILogger _logger;
        readonly IToast _toast;
        readonly IWebView _webView;
        List<AccordianModel> _commonFaqs;

        [ObservableProperty]
        bool _isFeedbackIdeaNotNull;
        string _title;
        string _description;

        public List<AccordianModel> CommonFAQS
        {
            get => _commonFaqs;
            private set => _commonFaqs = value;
        }

        public ICommand SubmitCommand { get; private set; }
        public ICommand ViewAllFAQSCommand { get; private set; }
        public ICommand NavigateToAppStoreCommand { get; }

        public AppFeedbackViewModel(IMobileAuthHcmClient authenticatedSecureClient,
            IAppUtil appUtil,
            IActivityIndicator activityIndicator,
            IAlertsHelper alertsHelper,
            ILogger logger,
            IToast toast,
            IWebView webVew)
        {
            _authenticatedSecureClient = authenticatedSecureClient;
            _appUtil = appUtil;
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            _logger = logger;
            _toast = toast;
            _webView = webVew;
            // The numbers select the titleFAQn/descFAQn resource pairs in the order they are
            // shown, so 15 comes first.
            CommonFAQS = SetupCommonFAQS(new List<int>() { 15, 3, 4, 5 });

            SubmitCommand = new Command(async () => await SubmitData());
            NavigateToAppStoreCommand = new Command(NavigateToAppStore);
            ViewAllFAQSCommand = new Command(async () => await ViewAllFaqs());
        }

        public string FeedbackTitle
        {
            get => _title;
            set
            {
                SetProperty(ref _title, value);
                IsFeedbackIdeaNotNull = !string.IsNullOrWhiteSpace(_title)
                    && !string.IsNullOrWhiteSpace(_description);
            }
        }

        public string FeedbackDescription
        {
            get => _description;
            set
            {
                SetProperty(ref _description, value);
                IsFeedbackIdeaNotNull = !string.IsNullOrWhiteSpace(_title)
                    && !string.IsNullOrWhiteSpace(_description);
            }
        }

        List<AccordianModel> SetupCommonFAQS(List<int> faqList)
        {
            List<AccordianModel> faq =
            [
                .. from i in faqList
                select new AccordianModel(TextHelper.GetText($"titleFAQ{i}"), TextHelper.GetText($"descFAQ{i}"), false, false),
            ];
            // The FAQ is found by its localized title. It only works while no other FAQ resolves
            // to the same text, and the link is shown only on the first match.
            var appStoreLink = faq.FirstOrDefault(f => f.Title == TextHelper.GetText("titleFAQ15"));
            if (appStoreLink != null)
            {
                appStoreLink.IsAppStoreLinkVisible = true;
            }

            return new List<AccordianModel>(faq);
        }

        async Task SubmitData()
        {
            _activityIndicator?.ShowActivityIndicator();
            try
            {
                var feedback = new FeedbackModel
                {
                    Idea = new Idea
                    {
                        Title = _title,
                        Description = _description,
                        CreatedBy = _appUtil.UserInfo.EmailAddress,
                        Tags = $"{(DeviceInfo.Platform == DevicePlatform.Android ? "android" : "ios")},{AppInfo.VersionString}"
                    }
                };
                // A non-OK status shows an alert. A thrown exception is only reported, and the
                // user gets no message.
                var submitResult = await _authenticatedSecureClient.CreateService<IMetadataService>().Submitfeedback(feedback);

                if (submitResult.StatusCode == HttpStatusCode.OK)
                {
                    _logger.TrackEvent("User Submitted feedback");
                    // Clearing both fields also sets IsFeedbackIdeaNotNull back to false through
                    // the setters.
                    FeedbackTitle = FeedbackDescription = string.Empty;
                    // The indicator is hidden on every path because it stays up across the await.
                    _activityIndicator?.HideActivityIndicator();
                    _toast.ShowToast(TextHelper.GetText("ToastFeedbackSubmittedSuccess"), true, true, false);
                }
                else
                {
                    _activityIndicator?.HideActivityIndicator();
                    await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _activityIndicator?.HideActivityIndicator();
                return;
            }
        }

        async Task ViewAllFaqs()
        {
            await Shell.Current.GoToAsync("FAQ");
        }

        private void NavigateToAppStore(object obj)
        {
            try
            {
                // Android opens the store app through the market scheme, and other platforms use
                // the itms-apps review page.
                string url = DeviceInfo.Platform == DevicePlatform.Android
                ? $"market://details?id=com.example.mobile"
                : $"itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=000000000&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software";
                _webView.LoadWebView(url);
            }
            catch (Exception)
            {
                // The call is not awaited, so the alert is shown without waiting for it to be
                // dismissed.
                Shell.Current.DisplayAlert("Error", "Failed to open web viwer", ResourceHelper.GetText("AlertOk"));
            }
        }
    }
}
