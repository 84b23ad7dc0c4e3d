/*
 * Code-behind for an expense page built on Telerik MAUI controls. On construction it fills an
 * icon-name lookup, subscribes to view-model events that refresh picker data and push a chosen
 * time into the time picker, and narrows the tabs. While the page is visible it is registered with
 * the weak-reference messenger. On leaving, it unregisters and deletes the current expense if its
 * total is zero, while the picker and tab handlers store the chosen day or open the menu.
 */
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Services;
using Telerik.Maui.Controls;
using ColorConstants = DralaVan.Modules.Expense.Managers.ColorConstants;

namespace DralaVan.Modules.Expense.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Expense : ContentPage
    {
        public Expense()
        {
            // InitializeComponent must run first because InitializeView reads tabView, a
            // XAML-named element that is null until the markup is loaded.
            InitializeComponent();
            InitializeView();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Paired with UnregisterAll in OnDisappearing, so messenger messages reach the page
            // only while it is on screen.
            WeakReferenceMessenger.Default.RegisterAll(this);
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            WeakReferenceMessenger.Default.UnregisterAll(this);

            // The property pattern matches only a non-null item whose total equals zero: a total
            // of 0 deletes the expense, while 12.5 or a null item leaves it alone.
            if (ViewModel.ExpenseItem is { ExpenseTotal: 0 })
                await ViewModel.DeleteExpenseAsync();
        }

        void InitializeView()
        {
            GetListImageResource();

            // Raised by the view model when its expense collection changes, refreshing the picker
            // list and then the currency popup.
            _expenseViewModel.ExpenseCollectionChanged += () =>
            {
                UpdatePickerExpense();
                UpdateCurrency();
            };

            _expenseViewModel.TimeCollectionChanged += async (DateTime selectedTime, string selectedItem) =>
            {
                // InvokeOnMainThreadAsync sets the picker on the UI thread; only the item string
                // is applied, and selectedTime is not used.
                await MainThread.InvokeOnMainThreadAsync(() => time.SelectedItem = selectedItem);
            };

            // The explicit cast throws if ItemsLayout is some other layout type; the null check
            // covers only a missing layout.
            TabItemsLayout layout = (TabItemsLayout) tabView.ItemsLayout;
            if (layout != null)
                layout.WidthRequestForTab = 100;
        }

        void GetListImageResource()
        {
            try
            {
                // Maps icon identifiers to image paths under Icons; several keys share a path, for
                // example both Social_People_Outline and Social_Person_Outline map to user_solid.
                // A repeated key would throw here and be logged below.
                listImgResource = new Dictionary<string, string>
                {
                    { "Upward_Arrow", "Icons/upward_arrow" },
                    { "Downward_Arrow", "Icons/downward_arrow" },
                    { "Trending_Down_Graph", "Icons/trending_down_graph" },
                    { "Trending_Up_Graph", "Icons/trending_up_graph" },
                    { "Approve_Person", "Icons/approve_person" },
                    { "Icomoon_Search", "Icons/search" },
                    { "EXP_Add_Expense", "Icons/plus_circle" },
                    { "Type_Access_Violation", "Icons/expired_warning" },
                    { "Social_People_Outline", "Icons/user_solid" },
                    { "Social_People_Add_Outline", "Icons/user_solid" },
                    { "Social_People_Approved_Outline", "Icons/user_approved_solid" },
                    { "Social_People_Removed_Outline", "Icons/user_removed_solid" },
                    { "Icomoon_Add", "Icons/plus_circle" },
                    { "Arrows_Up", "Icons/up" },
                    { "Arrows_Down", "Icons/down" },
                    { "Icomoon_Visible", "Icons/eye_show_solid" },
                    { "Warning_Outline", "Icons/report_an_issue_solid" },
                    { "Location_Marker_Outline", "Icons/pin_solid" },
                    { "Document_Text_outline", "Icons/receipt_solid" },
                    { "Social_Person_Outline", "Icons/user_solid" },
                    { "Navigation_Cancel_Outline_q15u8w", "Icons/cancel_circle_x_solid" },
                    { "Gear_Icon", "Icons/settings_gear_solid" },
                    { "Hamburger_Icon", "Icons/hamburger_menu_solid" }
                };
            }
            catch (Exception ex)
            {
                LoggingService.TrackError($"There was a problem setting the List Image Resource in the Expense module: {ex.Message}");
            }
        }

        void OnTimePickerSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is Telerik.Maui.Controls.Compatibility.Picker picker)
            {
                // The null-conditional stores null when nothing is selected.
                StringConstants.SelectedDay = picker.SelectedItem?.ToString();
            }
        }

        public void OnTabIndexChanged(object sender, EventArgs e)
        {
            // Opens the menu only with a view model present, a pending manager status change, and
            // a status color other than dark gray.
            if (ViewModel != null && ViewModel.ChangeReportManagerStatus && CurrentReportStatusColor != ColorConstants.DarkGray)
            {
                ViewModel.RaiseMenuOpen();

                IsPopupOpen = true;
            }
        }

        void OnHamburgerTapped(object sender, TappedEventArgs e)
        {
            ViewModel.RaiseMenuOpen();
        }

        void UpdatePickerExpense()
        {
            // A null TypeList is treated as empty, giving a zero-length array.
            List<string> strExpense = [];

            foreach (var item in _expenseViewModel.TypeList ?? [])
            {
                strExpense.Add(item);
            }

            string[] array = new string[strExpense.Count];
            int counter = 0;

            foreach (var item in strExpense)
            {
                array[counter] = item;
                counter++;
            }
        }

        void UpdateCurrency()
        {
            // Builds a BindablePopup holding a label centered on both axes.
            BindablePopup PopUp = new BindablePopup
            {
                Content = new Label { Text = "This is my popup", VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand }
            };
        }
    }
}
