/*
 * Shows the details of one scheduled shift, passed in under the shiftDetails key. OnNavigatedTo
 * derives the day name, date and duration, and prefixes the shift, highlight and activity-type
 * colors with a hash. It then hands those three colors to ScheduleColorsHelpers to get the display
 * colors the page uses. When no shift is passed, the page navigates back and IsLoading stays true.
 */
using System;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using Xamarin.Forms;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Resources;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class MyShiftDetailsViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IScheduleService _ximbleApi;
        private readonly IToast _toastHelper;

        private string _shiftDayName;
        private string _shiftDate;
        private string _shiftDuration;
        private string _shiftColor;
        private string _highlightColor;
        private string _activityTypeColor;
        private ShiftItem _shiftDetails;
        /// <summary>
        /// True until a shift arrives, so the page shows its loading state during navigation and
        /// keeps showing it if no shift comes.
        /// </summary>
        private bool _isLoading = true;
        /// <summary>
        /// The two display fields hold the merged colors that OnNavigatedTo derives from the three
        /// hash-prefixed raw colors above.
        /// </summary>
        private string _shiftDisplayColor;
        private string _highlightDisplayColor;

        public DelegateCommand GoBackCommand { get; }

        public string ShiftDayName
        {
            get => _shiftDayName;
            set => SetProperty(ref _shiftDayName, value);
        }

        public string ShiftDate
        {
            get => _shiftDate;
            set => SetProperty(ref _shiftDate, value);
        }

        public string ShiftDuration
        {
            get => _shiftDuration;
            set => SetProperty(ref _shiftDuration, value);
        }

        public string ShiftColor
        {
            get => _shiftColor;
            set => SetProperty(ref _shiftColor, value);
        }

        public string HighlightColor
        {
            get => _highlightColor;
            set => SetProperty(ref _highlightColor, value);
        }

        public string ActivityTypeColor
        {
            get => _activityTypeColor;
            set => SetProperty(ref _activityTypeColor, value);
        }

        public ShiftItem ShiftDetails
        {
            get => _shiftDetails;
            set => SetProperty(ref _shiftDetails, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public string ShiftDisplayColor
        {
            get => _shiftDisplayColor;
            set => SetProperty(ref _shiftDisplayColor, value);
        }

        public string HighlightDisplayColor
        {
            get => _highlightDisplayColor;
            set => SetProperty(ref _highlightDisplayColor, value);
        }

        public MyShiftDetailsViewModel(INavigationService navigationService
            , IAppUtil appUtil
            , IAuthenticatedApimClient apimClient
            , ILogger logger
            , IActivityIndicator activityIndicator
            , IToast toastHelper)
            : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _toastHelper = toastHelper;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;
            // The schedule proxy is built once, here, from the authenticated client.
            _ximbleApi = _apimClient.CreateService<IScheduleService>();

            GoBackCommand = new DelegateCommand(GoBack);
            // The title is set once, at construction, from the text resources.
            Title = TextHelper.GetText("DayScheduleTitle");
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            ShiftDetails = parameters.GetValue<ShiftItem>("shiftDetails");
            
            if (ShiftDetails != null)
            {
                // The abbreviated day name follows the current culture, for example SAT for a
                // Saturday under an English culture; the date is the unpadded day of month.
                ShiftDayName = ShiftDetails.ShiftStartAt.ToString("ddd").ToUpper();
                ShiftDate = ShiftDetails.ShiftStartAt.Day.ToString();
                // The duration comes from the Calculated start and end, not from ShiftStartAt,
                // which feeds only the day name and date above.
                ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(ShiftDetails.Calculated.Start, ShiftDetails.Calculated.End);
                ShiftColor = $"#{ShiftDetails.ShiftColor}";
                HighlightColor = $"#{ShiftDetails.HighlightColor}";
                // A missing activity color yields just #, as a null shift or highlight color
                // would, so the merge helper always receives three strings that begin with #.
                ActivityTypeColor = $"#{ShiftDetails.ActivityTypeColor ?? ""}";

                // The merge helper receives the hash-prefixed strings, not the raw model values.
                ScheduleColorsModel scheduleColors = new ScheduleColorsModel
                {
                    ShiftColor = ShiftColor,
                    HighlightColor = HighlightColor,
                    ActivityTypeColor = ActivityTypeColor
                };

                // The two display colors come from two calls made with the same input model; each
                // call's result supplies one property.
                ShiftDisplayColor = ScheduleColorsHelpers.GetScheduleColorsMerged(scheduleColors).ShiftDisplayColor;
                HighlightDisplayColor = ScheduleColorsHelpers.GetScheduleColorsMerged(scheduleColors).HighlightDisplayColor;

                IsLoading = false;
            }
            else
            {
                // With no shift, no bound value is set and the page leaves at once.
                GoBack();
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }
    }
}
