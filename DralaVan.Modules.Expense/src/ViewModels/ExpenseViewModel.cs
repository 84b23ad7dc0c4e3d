/*
 * Drives the expense module's landing menu. On navigation it loads dashboard counts for the
 * selected client, fetches the user's expense profile, refreshes a cached receipt-storage token,
 * then passes the settings to the image helper. BuildMenuItems turns dashboard results into menu
 * entries and falls back to two fixed entries when there are no items or the call fails. Commands
 * route menu taps and the create and add buttons through Shell navigation, and the photo command
 * captures a camera image and uploads it as a new receipt. The handlers and loaders catch
 * exceptions and report them to the logger rather than rethrowing.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using DralaVan.Modules.Expense.Enums;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Timer = System.Timers.Timer;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class ExpenseViewModel : ViewModelBase
    {
        #region Fields        

        /// <summary>
        /// Used two ways: the constructor creates the typed IExpense service from it, and
        /// UploadAttachment passes it straight to the receipt upload helper.
        /// </summary>
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IExpense _expenseService;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IToast _toastHelper;
        private readonly IFileFormatHelper _fileFormatHelper;
        private readonly IPermissionsHelper _permissions;
        private readonly IAppSettings _appSettings;

        /// <summary>
        /// Holds the timer made by DisplayToast; SetContentViewVisible stops and disposes whatever
        /// timer this field refers to when it runs.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Bound to the pull-to-refresh state; RefreshCommand sets it before a dashboard reload and
        /// clears it afterwards.
        /// </summary>
        [ObservableProperty]
        private bool _isRefreshing;

        /// <summary>
        /// GetDashboardData clears this when a load starts and sets it again in its finally block,
        /// so it ends up true whether the load succeeded or failed.
        /// </summary>
        [ObservableProperty]
        private bool _hasMenuItems;

        [ObservableProperty]
        private ObservableCollection<ExpenseMenuItemModel> _menuItems;

        /// <summary>
        /// Set by DisplayToast and cleared either by HidePopUpsCommand or by the timer handler.
        /// </summary>
        [ObservableProperty]
        private bool _isReceiptUploadSuccessStatusMessageVisible;

        [ObservableProperty]
        private string _uploadPhotoSuccessMessage;

        #endregion

        #region Commands

        public RelayCommand RetryCommand { get; set; }

        public RelayCommand RefreshCommand { get; set; }

        public RelayCommand TakePhotoReceiptCommand { get; set; }        

        public RelayCommand<ExpenseMenuItemModel> ExpenseReportsCommand { get; }

        public RelayCommand CreateReportCommand { get; }

        public RelayCommand AddReceiptCommand { get; }

        public RelayCommand CreateExpenseCommand { get; }

        /// <summary>Hides the upload notice shown over the menu.</summary>
        public RelayCommand HidePopUpsCommand { get; }

        /// <summary>The page's navigation, set by the page.</summary>
        public INavigation Navigation { get; set; }

        #endregion

        #region Constructor

        public ExpenseViewModel(IAppUtil appUtil,
            IToast toastHelper,
            ILogger logger,
            IAlertsHelper alertsHelper,
            IPermissionsHelper permissionsHelper,
            IActivityIndicator activityIndicator,
            IFileFormatHelper fileFormatHelper,
            IAuthenticatedApimClient expenseClient,
            IAppSettings appSettings)
        {
            _expenseClient = expenseClient;
            _appUtil = appUtil;
            _permissions = permissionsHelper;
            _logger = logger;
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _fileFormatHelper = fileFormatHelper;
            _appSettings = appSettings;

            // Initial flags: no-records text shown, refresh flag off. GetDashboardData changes
            // them according to the response.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            // Puts the flags back to their initial values before reloading, so state left by an
            // earlier failure does not carry into the retry.
            RetryCommand = new RelayCommand(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await GetDashboardData();
            });

            // The reset to false only runs after the load returns; GetDashboardData catches its
            // own exceptions, so the awaited call does not throw past it.
            RefreshCommand = new RelayCommand(async () =>
            {
                IsRefreshing = true;
                await GetDashboardData();
                IsRefreshing = false;
            });

            ExpenseReportsCommand = new RelayCommand<ExpenseMenuItemModel>(ExpenseReportsCommandAction);
            TakePhotoReceiptCommand = new RelayCommand(TakePhotoForNewReceipt);
            
            CreateReportCommand = new RelayCommand(CreateNewReport);
            AddReceiptCommand = new RelayCommand(ReceiptsImageHelper.ShowOptions);
            CreateExpenseCommand = new RelayCommand(CreateNewExpense);
            HidePopUpsCommand = new RelayCommand(() => IsReceiptUploadSuccessStatusMessageVisible = false);

            // The service is created once here and shared by the dashboard, user-data and token
            // loaders.
            _expenseService = _expenseClient.CreateService<IExpense>();

        }

        private async void ExpenseReportsCommandAction(ExpenseMenuItemModel expensemenuitem)
        {
            try
            {
                // The route is the enum member's name. For example, ExpenseMenu.MyReceipts
                // navigates to "MyReceipts", so the Shell routes must be registered under those
                // exact names.
                await Shell.Current.GoToAsync($"{Enum.GetName(typeof(ExpenseMenu), expensemenuitem.ExpenseMenuFeature) }");
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private async void CreateNewReport()
        {
            try
            {
                // Sends the department id that GetExpenseUserData stored on the app utility. If
                // that call has not run or failed, whatever value the utility already holds is
                // sent.
                var parameters = new Dictionary<string, object>
                {
                    { "CreateReportwithDeptID", _appUtil.UserProfileforDepartment }
                };
                await Shell.Current.GoToAsync("CreateReport", parameters);
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
        private async void CreateNewExpense()
        {
            try
            {
                // The add-expense page receives a boolean true under this key.
                var parameters = new Dictionary<string, object>
                {
                    { "createExpenseFromDashboard",true}
                };
                await Shell.Current.GoToAsync("AddExpenseItem", parameters);
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
        private async void TakePhotoForNewReceipt()
        {
            try
            {
                // With no network access the command returns quietly, without opening the camera
                // or showing a message.
                if (Connectivity.NetworkAccess == NetworkAccess.None)
                {
                    return;
                }

                var photoHelper = new ImagePickerHelper();
                var photo = await photoHelper.CameraPicker();
                if (photo != null)
                {
                    // The name comes from the current UTC time down to milliseconds, giving
                    // "receipt" followed by 17 digits and ".jpg", so photos taken in separate
                    // milliseconds get distinct names.
                    var receipt = new ReceiptImage
                    {
                        IsNew = true,
                        AlbumPath = photo.FullPath,
                        Name = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + ".jpg"
                    };
                    // Because of ConfigureAwait(false), the code after this may run off the UI
                    // thread. UploadAttachment sends its UI-facing changes through MainThread for
                    // that reason.
                    await UploadAttachment(photo, receipt).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private async Task UploadAttachment(FileResult cameraImage, ReceiptImage receipt)
        {
            try
            {
                // Copies the camera stream into memory so the bytes can be uploaded and later
                // reused to build the image source.
                using (var memoryStream = new MemoryStream())
                {
                    var stream = cameraImage.OpenReadAsync().Result;
                    stream.CopyTo(memoryStream);
                    receipt.Bytes = memoryStream.ToArray();
                }
                var response = await ReceiptsImageHelper.UploadReceipt(receipt, 0, _expenseClient);
                // The upload helper returns a tuple holding the HTTP response and a receipt image;
                // both are used below.
                if (response.response.IsSuccessStatusCode)
                {                    
                    receipt.ReceiptImageId = response.receiptimage.ReceiptImageId;
                    // If the returned receipt image carries no positive id, the id is read from
                    // the response body instead.
                    if (receipt.ReceiptImageId <= 0)
                    {
                        var responsemodel = await ServiceHelper<ReceiptImage>.ReadResponse(response.response);
                        receipt.ReceiptImageId = responsemodel.ReceiptImageId;
                    }
                    // The factory opens a new MemoryStream over the byte array each time the image
                    // is requested, so receipt.Bytes must stay populated for as long as the image
                    // is shown.
                    receipt.Image = ImageSource.FromStream(() => new MemoryStream(receipt.Bytes));
                    MainThread.BeginInvokeOnMainThread(() => { 
                        receipt.Image = ImageSource.FromStream(() => new MemoryStream(receipt.Bytes));
                        // Formats as two-digit month, day and year separated by slashes, using the
                        // current culture because no culture is passed.
                        receipt.Date = System.DateTime.UtcNow.ToString("MM/dd/yy");
                    });

                    _toastHelper.ShowToast(TextHelper.GetText("ReceiptUploadSuccessful"), true, true, false);
                }
                else
                {
                    // The failure toast differs from the success toast in its message and in the
                    // second argument.
                    _toastHelper.ShowToast(TextHelper.GetText("UploadFailed"), false, true, false);
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs in a fixed order: dashboard, user profile, storage token, then image settings. Each
        /// loader catches its own errors, so a failure in one does not stop the next.
        /// </summary>
        public async Task OnNavigatedTo()
        {
            try
            {
                await GetDashboardData();
                await GetExpenseUserData();
                await GetBlobSASToken();
                ImageHelper.InitializeAppSetting(_appSettings);
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Sets the menu and the RefreshObj flags from the dashboard response, and always ends with
        /// a menu built, either from the items or from the fallback entries.
        /// </summary>
        private async Task GetDashboardData()
        {
            try
            {
                HasMenuItems = false;
                var dashboardInfo = new DashboardInfo();

                // Requires a selected client. Any exception here falls to the catch below, which
                // builds the fallback menu.
                var response = await _expenseService.GetDashboardItems(_appUtil.SelectedClient.ClientId);

                if (response.IsSuccessStatusCode)
                {
                    dashboardInfo = await ServiceHelper<DashboardInfo>.ReadResponse(response);

                    if (dashboardInfo != null && dashboardInfo.Items.Any())
                        RefreshObj.IsNoRecordsTextVisible = false;
                    else
                    {
                        HasMenuItems = true;
                        RefreshObj.IsNoDataFound = true;
                    }
                }
                else
                {
                    // HTTP failure: the refresh flag is turned on and the no-records text hidden,
                    // which is the reverse of the state Retry sets.
                    HasMenuItems = true;
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }

                // When the call failed, dashboardInfo is still the empty instance created above,
                // so BuildMenuItems produces the two default entries.
                BuildMenuItems(dashboardInfo);
            }
            catch (Exception e)
            {
                // Even after an exception the menu gets the two default entries, because
                // BuildMenuItems treats null as "no items".
                BuildMenuItems(null);
                _logger.ReportException(e);
            }
            finally
            {
                HasMenuItems = true;
            }
        }

        private async Task GetBlobSASToken()
        {
            try
            {
                // The stored date is set to the fetch time below, so a token is reused for 24
                // hours after it was fetched. A token fetched at 09:00 is requested again on any
                // navigation at or after 09:00 the next day.
                if (string.IsNullOrWhiteSpace(_appSettings.ExpenseSASToken) || ( _appSettings.ExpenseSASTokenExpiryDate.AddHours(24) <= System.DateTime.Now))
                {
                    var response = await _expenseService.GetReceiptToken(_appUtil.SelectedClient.ClientId);
                    if (response.IsSuccessStatusCode)
                    {
                        var result = await ServiceHelper<BlobContainerToken>.ReadResponse(response);
                        // Only a non-blank token replaces the cache. On failure the old token and
                        // time are kept, so the next navigation tries again.
                        if (result != null && !string.IsNullOrWhiteSpace(result.sas_token))
                        {
                            _appSettings.ExpenseSASToken = result.sas_token;
                            _appSettings.ExpenseSASTokenExpiryDate = System.DateTime.Now;
                        }
 
                    }
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private async Task GetExpenseUserData()
        {
            try
            {
                var userDetails = new UserProfile();
                var response = await _expenseService.GetExpenseUserDetails(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    userDetails = await ServiceHelper<UserProfile>.ReadResponse(response);
                    if (userDetails != null)
                    {
                        // DepartmentId is what CreateNewReport later sends as its navigation
                        // parameter.
                        _appUtil.IsExpenseAdminAvailable = userDetails.IsFinanceAdminAvailable;
                        _appUtil.UserProfileforDepartment = userDetails.DepartmentId;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Creates a new collection on each call. Each dashboard item name is mapped to its display
        /// text, description and route; a name that matches no case is still added, visible, with
        /// those fields left unset.
        /// </summary>
        private void BuildMenuItems(DashboardInfo dashboardItems)
        {
            try
            {
                var model = new ObservableCollection<ExpenseMenuItemModel>();

                if (dashboardItems != null && dashboardItems.Items != null && dashboardItems.Items.Count > 0)
                {
                    foreach (var item in dashboardItems.Items)
                    {
                        var menuItem = new ExpenseMenuItemModel();
                        menuItem.IsVisible = true;
                        menuItem.ShowBadgeCount = false;

                        switch (item.Name)
                        {
                            case "tasks":
                                menuItem.DisplayName = TextHelper.GetText("ApproverTasks");
                                menuItem.Description = TextHelper.GetText("ApproverTasksDescription");
                                // Picks singular or plural text. A count of 1 gives "1 " plus
                                // ApprovalRequired, and 3 gives "3 " plus ApprovalsRequired.
                                menuItem.BadgeCountText = item.Count == 1 ? item.Count + " " + TextHelper.GetText("ApprovalRequired") : item.Count + " " + TextHelper.GetText("ApprovalsRequired");
                                menuItem.ExpenseMenuFeature = ExpenseMenu.ApproverExpenses;
                                break;
                            case "reports":
                                menuItem.DisplayName = TextHelper.GetText("ExpenseReports");
                                menuItem.Description = TextHelper.GetText("ExpenseReportsDescription");
                                menuItem.ExpenseMenuFeature = ExpenseMenu.ExpenseReports;
                                break;
                            case "expenses":
                                menuItem.DisplayName = TextHelper.GetText("UnattachedExpenses");
                                menuItem.Description = TextHelper.GetText("UnattachedExpensesDescription");
                                menuItem.ExpenseMenuFeature = ExpenseMenu.UnattachedExpenses;
                                break;
                            case "receipts":                                
                                menuItem.DisplayName = TextHelper.GetText("MyReceipts");
                                menuItem.Description = TextHelper.GetText("MyReceiptsDescription");
                                menuItem.ExpenseMenuFeature = ExpenseMenu.MyReceipts;
                                break;
                            default:
                                break;
                        }

                        // The approver tasks entry is added only when the user has at least one of
                        // the three approval or management permissions. All other entries are
                        // added unconditionally.
                        if (item.Name.Equals("tasks"))
                        {
                            if (_appUtil.AuthorizedAccess.HasApproveExpenseReports || _appUtil.AuthorizedAccess.HasManageClientExpenseAccount ||
                                _appUtil.AuthorizedAccess.HasManageClientExpenseUsers)
                            {
                                model.Add(menuItem);
                            }
                        }
                        else
                        {
                            model.Add(menuItem);
                        }
                    }
                }
                else
                {
                    // Fallback used when there is no data or the data has no items: only Expense
                    // Reports and My Receipts, with IsVisible and ShowBadgeCount left at their
                    // defaults.
                    model.Add(new ExpenseMenuItemModel() { DisplayName = TextHelper.GetText("ExpenseReports"), Description = TextHelper.GetText("ExpenseReportsDescription"), ExpenseMenuFeature = ExpenseMenu.ExpenseReports });
                    model.Add(new ExpenseMenuItemModel() { DisplayName = TextHelper.GetText("MyReceipts"), Description = TextHelper.GetText("MyReceiptsDescription"), ExpenseMenuFeature = ExpenseMenu.MyReceipts });                    
                }

                // Assigns the whole collection instead of changing the old one, so bindings get a
                // single property-changed notification.
                MenuItems = model;
                HasMenuItems = true;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Shows the notice with the given message and creates a 2000 ms timer; when it fires,
        /// SetContentViewVisible hides the notice again.
        /// </summary>
        private void DisplayToast(string Message)
        {
            IsReceiptUploadSuccessStatusMessageVisible = true;
            UploadPhotoSuccessMessage = Message;
            timer = new Timer(2000);
            timer.Start();

            timer.Elapsed += SetContentViewVisible;
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the property changes are
        /// sent to the main thread. The timer is stopped and disposed there as well.
        /// </summary>
        private void SetContentViewVisible(object sender, ElapsedEventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                IsReceiptUploadSuccessStatusMessageVisible = false;
                UploadPhotoSuccessMessage = string.Empty;

                timer.Stop();
                timer.Dispose();
            });
        }
        #endregion
    }
}
