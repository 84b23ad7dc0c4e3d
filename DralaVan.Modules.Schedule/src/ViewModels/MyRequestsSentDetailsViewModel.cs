/*
 * Shows a request the user has sent, which arrives under the sentShiftRequestDetails key when the
 * page is navigated to. OnNavigatedTo turns that request into the bound day name, date, duration
 * and color and then clears IsLoading; if the request is missing, the page navigates straight
 * back.
 */
using System;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Resources;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Color = Xamarin.Forms.Color;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class MyRequestsSentDetailsViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;

        private string _shiftDayName;
        private string _shiftDate;
        private string _shiftDuration;
        private string _shiftColor;
        private ShiftReplaceResponse _requestDetails;
        /// <summary>
        /// Starts true so the page shows its loading state until OnNavigatedTo has the request, and
        /// it stays true if the request is missing.
        /// </summary>
        private bool _isLoading = true;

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

        public ShiftReplaceResponse RequestDetails
        {
            get => _requestDetails;
            set => SetProperty(ref _requestDetails, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public MyRequestsSentDetailsViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            _navigationService = navigationService;
            GoBackCommand = new DelegateCommand(GoBack);

            Title = TextHelper.GetText("RequestDetailsTitle");
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            RequestDetails = parameters.GetValue<ShiftReplaceResponse>("sentShiftRequestDetails");
            
            if (RequestDetails != null)
            {
                // The abbreviated day name follows the current culture, so a Tuesday shift shows
                // TUE under an English culture; the date is the unpadded day of month.
                ShiftDayName = RequestDetails.ShiftStartAt.ToString("ddd").ToUpper();
                ShiftDate = RequestDetails.ShiftStartAt.Day.ToString();
                // The duration uses StartAt and EndAt, which are separate fields from the
                // ShiftStartAt used for the day name and date.
                ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(RequestDetails.StartAt, RequestDetails.EndAt);
                // A color of 3A7BD5 becomes #3A7BD5, and a null color gives just #.
                ShiftColor = $"#{RequestDetails.ShiftColor}";
                IsLoading = false;
            }
            else
            {
                // Without a request no bound value is set and the page leaves at once.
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
