/*
 * A Prism view model for a single-choice picker page. OnNavigatedTo loads its state from
 * navigation parameters: a list of id/name items, a kind string, and an optional title and counter
 * text. The page then lets the user narrow the list by search text. When an item is tapped,
 * SelectItem keeps at most one item in the full list marked as selected and navigates back,
 * passing the tapped item under a key chosen by the kind. Both list-reading handlers use the lists
 * set in OnNavigatedTo, so that method must run before either handler fires.
 */
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class AddEditShiftSelectViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IScheduleService _talvivanApi;

        private Prism.Navigation.INavigationService _navigationsService;
        private ILogger _logger;

        private string _pageTitle;
        private string _allItemsCount;
        private string _emptyListMessage;
        /// <summary>
        /// The list the page displays. SearchTextChanging replaces it with a new filtered list
        /// rather than changing it in place, so SetProperty raises a change notice for each search.
        /// </summary>
        private List<IdNameModel> _items;
        /// <summary>
        /// The full item list. Search always filters from this list, and selection looks for the
        /// currently marked item here. That means tapping an item still clears a marked item that
        /// the current filter has hidden.
        /// </summary>
        private List<IdNameModel> _itemsForFiltering;
        /// <summary>
        /// The kind string sets the page texts and the key used to return the choice. A value that
        /// matches no case leaves the default texts, and tapping an item then toggles it without
        /// navigating back.
        /// </summary>
        private string _type;

        public DelegateCommand GoBackCommand { get; }

        public ICommand SelectCommand { get; private set; }
        public ICommand SearchTextChangedCommand { get; set; }

        public string PageTitle
        {
            get => _pageTitle;
            set => SetProperty(ref _pageTitle, value);
        }
        public string AllItemsCount
        {
            get => _allItemsCount;
            set => SetProperty(ref _allItemsCount, value);
        }
        public string EmptyListMessage
        {
            get => _emptyListMessage;
            set => SetProperty(ref _emptyListMessage, value);
        }
        public List<IdNameModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        public List<IdNameModel> ItemsForFiltering
        {
            get => _itemsForFiltering;
            set => SetProperty(ref _itemsForFiltering, value);
        }
        public string Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }

        public AddEditShiftSelectViewModel(
            INavigationService navigationService,
            IAppUtil appUtil,
            IAuthenticatedApimClient apimClient,
            ILogger logger) : base(navigationService)
        {
            _navigationsService = navigationService;
            _appUtil = appUtil;
            _logger = logger;

            _appUtil = appUtil;
            _apimClient = apimClient;

            _talvivanApi = _apimClient.CreateService<IScheduleService>();

            GoBackCommand = new DelegateCommand(GoBack);
            // The Prism generic command receives the tapped IdNameModel as its command parameter.
            SelectCommand = new Prism.Commands.DelegateCommand<IdNameModel>(SelectItem);
            // The handler takes object and type-tests it, so a parameter of any other type is
            // ignored.
            SearchTextChangedCommand = new Xamarin.Forms.Command<TextChangedEventArgs>(SearchTextChanging);

            // This is the default empty-list text. In OnNavigatedTo only the ActivityType and
            // Worksite kinds replace it.
            EmptyListMessage = TextHelper.GetText("ThereAreNoAvailableItems");

        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        private async void GoBack()
        {
            await _navigationsService.GoBackAsync();
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Both lists are read from the same "items" parameter. SearchTextChanging calls Any on
            // ItemsForFiltering, so callers must supply this parameter.
            Items = parameters.GetValue<List<IdNameModel>>("items");
            ItemsForFiltering = parameters.GetValue<List<IdNameModel>>("items");
            Type = parameters.GetValue<string>("type");
            var title = parameters.GetValue<string>("title");
            var counterPlaceholder = parameters.GetValue<string>("counterPlaceholder");

            // The caller's title and counter text are applied before the switch. A case that sets
            // the same property overwrites them. For example, with type "Color" and
            // counterPlaceholder "X", PageTitle becomes the localized SelectColor text while
            // AllItemsCount stays "X". For LaborCode, both caller values survive.
            if (!string.IsNullOrEmpty(title))
            {
                PageTitle = title;
            }

            if (!string.IsNullOrEmpty(counterPlaceholder))
            {
                AllItemsCount = counterPlaceholder;
            }

            // Each case localizes the page texts through TextHelper keys and logs an event. Cases
            // that set no text keep whatever the parameters or the defaults gave.
            switch (Type)
            {
                case "Employee":
                    PageTitle = TextHelper.GetText("SelectEmployee");
                    AllItemsCount = TextHelper.GetText("AllEmployees");
                    _logger.TrackEvent("Opened select employee page.");
                    break;
                case "Location":
                    PageTitle = TextHelper.GetText("SelectLocation");
                    AllItemsCount = TextHelper.GetText("AllLocations");
                    _logger.TrackEvent("Opened select location page.");
                    break;
                case "Job":
                    PageTitle = TextHelper.GetText("SelectJob");
                    AllItemsCount = TextHelper.GetText("AllJobs");
                    _logger.TrackEvent("Opened select job page.");
                    break;
                case "Department":
                    PageTitle = TextHelper.GetText("SelectDepartment");
                    AllItemsCount = TextHelper.GetText("AllDepartments");
                    _logger.TrackEvent("Opened select department page.");
                    break;
                case "ActivityType":
                    PageTitle = TextHelper.GetText("ActivityType");
                    EmptyListMessage = TextHelper.GetText("ThereAreNoAvailableActivityTypes");
                    AllItemsCount = TextHelper.GetText("AllActivityTypes");
                    _logger.TrackEvent("Opened select activity type page.");
                    break;
                case "Worksite":
                    PageTitle = TextHelper.GetText("SelectWorkSite");
                    EmptyListMessage = TextHelper.GetText("ThereAreNoAvailableWorkSites");
                    AllItemsCount = TextHelper.GetText("AllWorkSites");
                    _logger.TrackEvent("Opened select work site page.");
                    break;
                case "Color":
                    PageTitle = TextHelper.GetText("SelectColor");
                    _logger.TrackEvent("Opened select color page.");
                    break;
                case "LaborCode":
                    _logger.TrackEvent("Opened select labor code page.");
                    break;
            }
        }

        private async void SelectItem(IdNameModel selectedItem)
        {
            // The code finds the item already marked in the full list, so the selection stays
            // single across filtered views.
            var selectedItemFromList = _itemsForFiltering.FirstOrDefault(item => item.IsSelected == true);
            // The previous item is cleared only when it is not the tapped one. Otherwise the
            // toggle below would flip it twice.
            if (selectedItemFromList != null && selectedItemFromList != selectedItem)
            {
                selectedItemFromList.IsSelected = false;
            }

            // The tapped item's selection is flipped. For example, if A is marked and B is tapped,
            // A becomes false and B becomes true. If A is tapped again while marked, it becomes
            // false but is still sent back below.
            selectedItem.IsSelected = !selectedItem.IsSelected;

            // Each case below builds its own parameter set. For an unknown kind nothing is sent
            // and no navigation happens.
            NavigationParameters parameters = new NavigationParameters();
            switch (_type)
            {
                // The return key is "selected" plus the kind, with a fixed casing per case. The
                // previous page must read the same key, for example "selectedEmployee" or
                // "selectedLaborCode".
                case "Employee":
                    parameters = new NavigationParameters
                    {
                        { "selectedEmployee", selectedItem },
                    };
                    _logger.TrackEvent("Selected employee.");
                    // GoBackAsync hands the parameters to the previous page's navigation callback,
                    // which is how the choice leaves this page.
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "Location":
                    parameters = new NavigationParameters
                    {
                        { "selectedLocation", selectedItem },
                    };
                    _logger.TrackEvent("Selected location.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "Job":
                    parameters = new NavigationParameters
                    {
                        { "selectedJob", selectedItem },
                    };
                    _logger.TrackEvent("Selected job.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "Department":
                    parameters = new NavigationParameters
                    {
                        { "selectedDepartment", selectedItem },
                    };
                    _logger.TrackEvent("Selected department.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "ActivityType":
                    parameters = new NavigationParameters
                    {
                        { "selectedActivityType", selectedItem },
                    };
                    _logger.TrackEvent("Selected activity type.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "Worksite":
                    parameters = new NavigationParameters
                    {
                        { "selectedWorksite", selectedItem },
                    };
                    _logger.TrackEvent("Selected work site.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "Color":
                    parameters = new NavigationParameters
                    {
                        { "selectedColor", selectedItem },
                    };
                    _logger.TrackEvent("Selected color.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
                case "LaborCode":
                    parameters = new NavigationParameters
                    {
                        { "selectedLaborCode", selectedItem },
                    };
                    _logger.TrackEvent("Selected Labor Code.");
                    await _navigationsService.GoBackAsync(parameters);

                    break;
            }
        }

        private void SearchTextChanging(object args)
        {
            // Filtering is skipped when the full list is empty, leaving Items as it is.
            if (args is TextChangedEventArgs textChanged && ItemsForFiltering.Any())
            {
                // Both the search text and each name are lowered, which makes the match a
                // case-insensitive substring test. For example, "an" matches both "Daniel" and
                // "Anna".
                var inputedText = textChanged.NewTextValue.ToLower();
                // An empty search string is contained in every name, so clearing the search box
                // restores every item from the full list.
                var filtered = ItemsForFiltering.Where(item => item.Name.ToLower().Contains(inputedText)).ToList();
                Items = filtered;
            }
        }
    }
}
