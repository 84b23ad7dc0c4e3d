using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using Microsoft.Maui.Controls.Maps;

namespace DralaVan.Modules.Expense.ViewModels
{
    /// <summary>
    /// A mileage expense: the distance typed, read off the odometer, or taken from the route
    /// between the start and end addresses (MapAddress); saved with POST mileageexpensedata.
    /// </summary>
    public partial class ExpenseMileageEntryViewModel : Shared.ViewModels.ViewModelBase, IQueryAttributable
    {
        /// <summary>Which end of the trip the address screen is opened for.</summary>
        public enum LocationEndPoint
        {
            StartLocation,
            EndLocation
        }

        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        /// <summary>The page's map, set by the page.</summary>
        public Microsoft.Maui.Controls.Maps.Map MileageMap { get; set; }

        [ObservableProperty] private decimal _distanceMiles;
        [ObservableProperty] private DistanceUnit _distanceUnit = DistanceUnit.mile;
        [ObservableProperty] private bool _manualRoundTrip;
        [ObservableProperty] private bool _odometerDistanceValue;
        [ObservableProperty] private bool _isOdometerErrorText;
        [ObservableProperty] private string _startAddress;
        [ObservableProperty] private string _endAddress;

        public RelayCommand CancelCommand { get; }
        public RelayCommand SaveCommand { get; }
        public RelayCommand<LocationEndPoint> SelectAddressCommand { get; }

        public ExpenseMileageEntryViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _expenseClient = expenseClient;
            CancelCommand = new RelayCommand(async () => await GoBack());
            SaveCommand = new RelayCommand(async () => await Save());
            SelectAddressCommand = new RelayCommand<LocationEndPoint>(async end => await Shell.Current.GoToAsync("MapAddress", new Dictionary<string, object>
            {
                { "requestId", end },
                { end.ToString(), new Models.Location { Address = end == LocationEndPoint.StartLocation ? StartAddress : EndAddress } },
                { "CurrentPosition", new Microsoft.Maui.Devices.Sensors.Location(0, 0) }
            }));
        }

        public Task Initialize() => Task.CompletedTask;

        public new void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("StartLocation", out var start) && start is Prediction from)
                StartAddress = from.Description ?? from.Name;
            if (query.TryGetValue("EndLocation", out var end) && end is Prediction to)
                EndAddress = to.Description ?? to.Name;
        }

        /// <summary>The distance between two odometer readings; a lower end reading shows the odometer error.</summary>
        public void OdometerReadingValueChanged(string start, string end)
        {
            if (!decimal.TryParse(start, out var from) || !decimal.TryParse(end, out var to))
                return;
            IsOdometerErrorText = to < from;
            DistanceMiles = IsOdometerErrorText ? 0 : to - from;
        }

        /// <summary>The typed distance in miles (kilometres are converted).</summary>
        public void CaluclateDistanceInMiles(string distance, DistanceUnit unit)
        {
            if (!double.TryParse(distance, out var value))
                return;
            DistanceMiles = (decimal)new DistanceCal().ToMiles(value, unit.ToString());
        }

        private async Task Save()
        {
            try
            {
                var mileage = new MileageExpense
                {
                    StartLocation = StartAddress,
                    EndLocation = EndAddress,
                    Distance = DistanceMiles,
                    DistanceUnit = DistanceUnit.ToString()
                };
                var response = await _expenseClient.CreateService<IExpense>().SaveMileageItem(_appUtil.SelectedClient.ClientId, mileage);
                if (response.IsSuccessStatusCode)
                    await GoBackAndRefresh();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
