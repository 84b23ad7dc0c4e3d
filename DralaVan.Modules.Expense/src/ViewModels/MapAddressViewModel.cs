/*
 * Searches for an address and hands the chosen place back as the start or end point of a mileage
 * entry. Navigation supplies which end is being edited, that end's saved location and the device
 * position through ApplyQueryAttributes. Every change to Address runs UpdatePredictions, which
 * merges matching recent places with autocomplete results biased toward that position. Tapping a
 * suggestion returns it through GoBackAndRefresh under the StartLocation or EndLocation key. One
 * session token and one request counter are shared by all searches made on this instance.
 */
using LocationModel = DralaVan.Modules.Expense.Models.Location;
using Location = Microsoft.Maui.Devices.Sensors.Location;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices.Sensors;
using Newtonsoft.Json;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Command = Microsoft.Maui.Controls.Command;

namespace DralaVan.Modules.Expense.ViewModels
{
	public partial class MapAddressViewModel : ViewModelBase, IQueryAttributable, ITapLock
	{
		private readonly ILogger _logger;
		private readonly IAppUtil _appUtil;
		private readonly IAppConfiguration _appConfiguration;
		/// <summary>
		/// Only an explicit StartLocation value selects the start point; everything else is treated
		/// as EndLocation.
		/// </summary>
		private ExpenseMileageEntryViewModel.LocationEndPoint requestId;
		/// <summary>
		/// Created once per view model and sent with every autocomplete call, so all searches on
		/// this page share it.
		/// </summary>
		private string SessionToken;
		private List<RecentPlace> Places;

		/// <summary>
		/// Stored as "latitude,longitude", for example "47.61,-122.33". Invariant culture keeps a
		/// dot as the decimal mark, so the comma separates only the two numbers.
		/// </summary>
		private string CurrentLocation;
		/// <summary>
		/// Each search takes the next number. A search whose number is no longer the latest drops
		/// its autocomplete results.
		/// </summary>
		private int _predictionRequest;

		[ObservableProperty]
		public bool _hasSuggestions;

		[ObservableProperty]
		public ObservableCollection<Prediction>? _suggestions;

		[ObservableProperty]
		public Prediction? _selectedSuggestions;

		private string _address;
		public string Address
		{
			get => _address;
			set
			{
				// Checked before SetProperty so that assigning the same text again does not start
				// another search.
				var isSet = _address != value;
				SetProperty(ref _address, value);
				if (isSet)
				{
					UpdatePredictions(value);
				}
			}
		}

		public RelayCommand<Prediction> OnPredictionSelected { get; }
		public RelayCommand ClearSearchTapped { get; }
		public TapLockVars TapLockVars { get; set; }

		/// <summary>
		/// Clearing Address goes through the setter, so the list falls back to recent places for an
		/// empty search.
		/// </summary>
		private void ClearSearch()
		{
			Address = string.Empty;
		}

		public MapAddressViewModel(ILogger logger, IAppConfiguration appConfiguration, IAppUtil appUtil)
		{
			_logger = logger;
			_appConfiguration = appConfiguration;
			_appUtil = appUtil;

			HasBackButton = true;
			SessionToken = Guid.NewGuid().ToString();
			Suggestions = new ObservableCollection<Prediction>();
			OnPredictionSelected = new RelayCommand<Prediction>(OnPredictionTapped);
			ClearSearchTapped = new RelayCommand(ClearSearch);
		}

		public void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			try
			{
				if (query.ContainsKey("requestId"))
				{
					LocationModel? fromLocationInfo;
					Location currentPosition;

					var requestIdValue = query["requestId"];

					// A value of any other type, or any other LocationEndPoint value, falls
					// through to EndLocation.
					if (requestIdValue is ExpenseMileageEntryViewModel.LocationEndPoint && (ExpenseMileageEntryViewModel.LocationEndPoint)requestIdValue == ExpenseMileageEntryViewModel.LocationEndPoint.StartLocation)
						requestId = ExpenseMileageEntryViewModel.LocationEndPoint.StartLocation;
					else
						requestId = ExpenseMileageEntryViewModel.LocationEndPoint.EndLocation;

					if (requestId == ExpenseMileageEntryViewModel.LocationEndPoint.StartLocation)
					{
						// If a key is missing, the indexer throws. A null CurrentPosition throws
						// when it is read below. Both are caught and logged, and any Address
						// already set stays in place.
						fromLocationInfo = query["StartLocation"] as LocationModel;
						currentPosition = query["CurrentPosition"] as Location;
					}
					else
					{
						fromLocationInfo = query["EndLocation"] as LocationModel;
						currentPosition = query["CurrentPosition"] as Location;
					}

					// Setting Address here also starts a search for the saved address.
					Address = fromLocationInfo?.Address == null ? "" : fromLocationInfo.Address;
					CurrentLocation = currentPosition.Latitude.ToString(CultureInfo.InvariantCulture) + ',' + currentPosition.Longitude.ToString(CultureInfo.InvariantCulture);
				}
			}
			catch (Exception ex)
			{
				_logger.ReportException(ex);
			}
		}

		public async void UpdatePredictions(string addressSearch)
		{
			try
			{
				var request = ++_predictionRequest;
				Suggestions?.Clear();
				var _suggestions = new List<Prediction>();
				// Lowercased to match the lowercased Name and Address below without regard to
				// case.
				addressSearch = addressSearch.ToLower();

				// Under three characters, only recent places are offered, up to eight, and no
				// network call is made. An empty search matches every place, because Contains("")
				// is always true.
				if (string.IsNullOrEmpty(addressSearch) || addressSearch.Length < 3)
				{
					if (Places != null && Places.Count > 0)
					{
						foreach (var place in Places.Where(p => p.Name.ToLower().Contains(addressSearch) || p.Address.ToLower().Contains(addressSearch)).Take(8))
						{
							_suggestions.Add(new Prediction()
							{
								Name = place.Name,
								Description = place.Address,
								Latitude = place.Latitude,
								Longitude = place.Longitude,
								Count = place.TimesUsed,
								LastUsed = place.LastUsed
							});
						}
					}
				}
				else
				{
					if (Places != null && Places.Count > 0)
					{
						// With longer text, up to five recent places come first, and autocomplete
						// results are appended after them.
						foreach (var place in Places.Where(p => p.Name.ToLower().Contains(addressSearch) || p.Address.ToLower().Contains(addressSearch)).Take(5))
						{
							_suggestions.Add(new Prediction()
							{
								Name = place.Name,
								Description = place.Address,
								Latitude = place.Latitude,
								Longitude = place.Longitude,
								Count = place.TimesUsed,
								LastUsed = place.LastUsed
							});
						}
					}

					try
					{
						var mapHelper = new MapDataHelper(_logger, _appConfiguration);
						var autoCompletePredictions = await mapHelper.GetAddressAutocomplete(addressSearch, CurrentLocation, SessionToken);
						// Typing during the await starts a newer search. This older one then
						// returns without touching Suggestions.
						if (request != _predictionRequest)
							return;
						if (autoCompletePredictions != null)
						{
							foreach (var prediction in autoCompletePredictions)
							{
								prediction.Source = SourceType.Autocomplete;
								_suggestions.Add(prediction);
							}
						}
					}
					catch (Exception ex)
					{
						_logger.ReportException(new Exception("GetAddressAutocomplete Error"));
						_logger.ReportException(ex);
						// fail silently.  we're still showing local predictions.
					}
				}

				if (_suggestions != null && _suggestions.Count() > 0)
				{
					// A new collection is assigned rather than filled in place, so the property
					// change notification replaces the bound list.
					Suggestions = new ObservableCollection<Prediction>(_suggestions);
					HasSuggestions = true;
				}
				else
				{
					// In this case Suggestions stays as the collection cleared at the start.
					HasSuggestions= false;
				}
			}
			catch (Exception ex)
			{
				_logger.ReportException(ex);
			}
		}

		private async void OnPredictionTapped(Prediction prediction)
		{
			try  // DO NOT remove this.  Throwing here will crash the app!
			{
				// The tap lock stops a quick double tap from navigating back twice.
				if (!this.AcquireTapLock())
					return;
				if (prediction != null)
				{
					var predictionDetails = "StreetAddress:" + prediction.StreetAddress + "Name:" + prediction.Name + "Locality:" + prediction.Locality + "Longitude:" + prediction.Longitude.ToString() + "Latitude:" + prediction.Latitude.ToString();
					_logger.ReportException(new Exception(predictionDetails));
					var key = "";
					if (requestId == ExpenseMileageEntryViewModel.LocationEndPoint.StartLocation)
					{
						key = "StartLocation";
					}
					else
					{
						key = "EndLocation";
					}
					_logger.ReportException(new Exception("key:" + key));
					// The key matches the one ApplyQueryAttributes read for the same endpoint, so
					// the result replaces that endpoint only.
					Dictionary<string, object> myResults = new Dictionary<string, object>
					{
						{ key, prediction }
					};
					await GoBackAndRefresh(myResults);
				}
			}
			catch (Exception ex)
			{
				_logger.ReportException(ex);
			}
		}


        /// <summary>
        /// Goes back one page, guarded by the tap lock, and passes no results, so neither endpoint
        /// is changed.
        /// </summary>
        public override async Task GoBack()
        {
            if (!this.AcquireTapLock())
                return;

            await Shell.Current.GoToAsync("..");
        }
    }
}
