/*
 * A view model for a receipts list. It loads the selected client's receipts from the expense
 * service, filters them and marks PDF entries, then sends taps either to Shell routes or to
 * popups. ApplyQueryAttributes sets the IsFromExpense and IsItemizedExpense mode flags from the
 * navigation query, and LoadReceiptDetails and LoadReceipts both read those flags. LoadReceipts
 * also registers for AddedReceiptMessage, and that handler unregisters itself after its first
 * message. An action sheet leads to the edit, delete, attach or create paths, and the attach path
 * loads unattached expenses whose categories come from a list fetched once and then cached.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Logging;
using PCMobile = DralaVan.Shared.Models;
using BaseServices = DralaVan.Shared.Services;
using DralaVan.Modules.Expense.Services;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.PlatformInterfaces;
using CommunityToolkit.Maui.Core;
using DralaVan.Shared.Helpers;
using Telerik.Maui.Controls;
using DralaVan.Modules.Expense.Helpers;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Expense.Messages;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class MyReceiptsViewModel : ViewModelBase, IQueryAttributable
    {

        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IToast _toastHelper;
        private readonly IPopupService _popupService;
        /// <summary>
        /// Created once in the constructor and used by GetCategoryAsync and LoadUnattachedExpenses;
        /// DeleteReceipt and LoadReceipts create their own service from _expenseClient on each call
        /// instead.
        /// </summary>
        private IExpense _expenseService;
        private readonly IPermissionsHelper _permissions;
        private readonly IFileFormatHelper _fileFormatHelper;
        private readonly ICaptureOrSelectImageHelper _captureOrSelectImageHelper;

        /// <summary>
        /// Category cache filled by GetCategoryAsync. While it holds at least one entry, lookups
        /// skip the network; if it is null or empty, the next lookup fetches again.
        /// </summary>
        List<Category> categories;
        [ObservableProperty]
        ObservableCollection<ExpenseItem> _unattachedExpenseItems;
        [ObservableProperty]
        bool _hasExpenseItems;
        [ObservableProperty]
        bool _isSubmitSuccessStatusMessageVisible;
        [ObservableProperty]
        string _submitSuccessMessage;

        System.Threading.Timer timer;

        [ObservableProperty]
        private ObservableCollection<ReceiptImage> _receipts;

        /// <summary>
        /// Receipts already attached to the expense that opened this screen. LoadReceipts hides
        /// image receipts whose ReceiptImageId appears here. It is null when the query value is not
        /// a List&lt;ReceiptImage&gt;.
        /// </summary>
        [ObservableProperty]
        List<ReceiptImage> _attachedExpenseReceipts;

        /// <summary>
        /// Set to true only when the query carries "FromExpenseAttachment", and reset to false at
        /// the start of every ApplyQueryAttributes call.
        /// </summary>
        [ObservableProperty]
        private bool _isFromExpense;

        [ObservableProperty]
        private bool _isItemizedExpense;

        [ObservableProperty]
        private ReceiptImage _newimageReceipt;

        [ObservableProperty]
        private bool _hasReceipts;

        public RelayCommand<ReceiptImage> ReceiptDetailsCommand { get; }

        public RelayCommand NewReceiptCommand { get; set; }

        public RelayCommand<ReceiptImage> ViewEditReceiptCommand { get; }


        public MyReceiptsViewModel(IToast toastHelper, IPermissionsHelper permissions, IPopupService popupService, IFileFormatHelper fileFormatHelper, IAlertsHelper alertsHelper, IActivityIndicator activityIndicator, IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient, ICaptureOrSelectImageHelper captureOrSelectImageHelper)
        {
            _expenseClient = expenseClient;
            _appUtil = appUtil;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;
            _expenseService = _expenseClient.CreateService<IExpense>();
            _permissions = permissions;
            _popupService = popupService;
            _fileFormatHelper = fileFormatHelper;
            _captureOrSelectImageHelper = captureOrSelectImageHelper;

            NewReceiptCommand = new RelayCommand(AddNewPdfImageReceipt);
            // LoadReceiptDetails catches and logs its own exceptions, so the awaited lambda does
            // not let failures escape the command.
            ReceiptDetailsCommand = new RelayCommand<ReceiptImage>(async args => await LoadReceiptDetails(args));
            ViewEditReceiptCommand = new RelayCommand<ReceiptImage>(ViewEditReceiptsDetails);
            // Starts with the no-records text visible and no refresh requested; LoadReceipts
            // changes these flags when the receipts call fails or returns nothing.
            RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
            Title = TextHelper.GetText("MyReceipts");
        }

        /// <summary>
        /// Picks a route from the two mode flags. With IsFromExpense true and IsItemizedExpense
        /// false, it goes to ReceiptPreview with three flags. With IsFromExpense false, it goes to
        /// ExpenseReceipt keyed "MyReceipt". With both flags true, it goes to ExpenseReceipt keyed
        /// "FromExpense".
        /// </summary>
        public async Task LoadReceiptDetails(ReceiptImage receiptImage)
        {
            try
            {
                if (IsFromExpense && !IsItemizedExpense)
                {
                    var navigationParameters = new Dictionary<string, object>()
                    {
                            {"FromExpenseAttachReceipt", receiptImage },
                            {"FromAddExpense", true },
                            { "FromAddExpenseReceiptSelection", true },
                        };
                    await Shell.Current.GoToAsync("ReceiptPreview", navigationParameters);
                    return;
                }
                var navigationParam = !IsFromExpense ? new Dictionary<string, object>() { { "MyReceipt", receiptImage } } : new Dictionary<string, object> { {"FromExpense",receiptImage}};
                await Shell.Current.GoToAsync("ExpenseReceipt", navigationParam);
            }
            catch(Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// async void, so the body must catch everything itself. The action sheet returns the
        /// chosen localized label, and each branch below compares that label against the same
        /// TextHelper text used to build the sheet.
        /// </summary>
        async void ViewEditReceiptsDetails(ReceiptImage selectedReceipt)
        {
            try
            {
                string action = "";
                action = await Application.Current.MainPage.DisplayActionSheet(null, TextHelper.GetText("CancelLabel"), null, TextHelper.GetText("Edit"),TextHelper.GetText("CreateExpenseItem"),TextHelper.GetText("AttachtoExistingExpenseItem"), TextHelper.GetText("Delete"));

                string cancel = TextHelper.GetText("CancelLabel");
                if (action == cancel)
                {
                    return;
                }
                
                if (action == TextHelper.GetText("Edit"))
                {
                    // The receipt and edit flag go to the popup through the shared _appUtil rather
                    // than through navigation parameters, and they are set before the popup opens.
                    var navigationParam = new Dictionary<string, object>() { { "SelectedReceipt", selectedReceipt }, { "IsEditReceipt", true } };
                    _appUtil.NewReceiptNavData = navigationParam;
                    _popupService.ShowPopup<NewReceiptViewModel>();
                }

                if (action == TextHelper.GetText("Delete"))
                {
                    var title = TextHelper.GetText("DeleteReceiptText");
                    var text = string.Format(TextHelper.GetText("MessageAlertWithdrawReceipt"));
                    var delete = TextHelper.GetText("Delete");
                    var cancelText = TextHelper.GetText("Cancel");
                    // The receipt is deleted only after the user confirms the second alert;
                    // choosing cancel leaves it untouched.
                    if (await _alertsHelper.DisplayAlertAsync(title, text, delete, cancelText))
                    {
                        await DeleteReceipt(selectedReceipt);
                    }

                }

                if (action == TextHelper.GetText("AttachtoExistingExpenseItem"))
                {
                    // The unattached expenses must be loaded first, because the list decides the
                    // route. When expenses exist, the receipt goes to the UnattachedExpenses page;
                    // when the list is null or empty, the popup is shown and the receipt is stored
                    // on _appUtil instead.
                    await LoadUnattachedExpenses();
                   if(UnattachedExpenseItems!=null&&UnattachedExpenseItems.Any())
                    {
                        var navigationParam = new Dictionary<string, object>()
                        {
                            {"fromMyReceipt",selectedReceipt },
                        };
                        await Shell.Current.GoToAsync("UnattachedExpenses", navigationParam);
                    }
                    else
                    {
                        _popupService.ShowPopup<ExpenseItemModelPopupViewModel>();
                        _appUtil.ReceiptImage = selectedReceipt;
                    }   
                    } 

                if (action == TextHelper.GetText("CreateExpenseItem"))
                {
                    var navigationParam = new Dictionary<string, object>()
                    {
                        {"fromMyReceiptPopUp",selectedReceipt },
                    };
                    // Passes the receipt under "fromMyReceiptPopUp" so that ReceiptPreview can
                    // start a new expense item from it.
                    await Shell.Current.GoToAsync("ReceiptPreview", navigationParam);



                }

            }
            catch (Exception ex) { _logger.ReportException(ex); }
            
        }

        /// <summary>
        /// Removes the receipt on the server first, and takes it out of the local Receipts only
        /// when the status code is a success, so a failed call leaves the list as it was. The
        /// activity indicator is shown only on success, and the finally block queues its hiding on
        /// every path.
        /// </summary>
        async Task DeleteReceipt(ReceiptImage selectedReceipt)
        {
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().RemoveReceipt(_appUtil.SelectedClient.ClientId, selectedReceipt.ReceiptImageId.ToString());
                var success = response.IsSuccessStatusCode;

                if (success)
                {
                    MainThread.BeginInvokeOnMainThread(() => { _activityIndicator?.ShowActivityIndicator(); });
                    Receipts.Remove(selectedReceipt);
                    _toastHelper.ShowToast(TextHelper.GetText("ReceiptDeletedMessage").ToString(), true, true);
                }
                else
                {
                    _toastHelper.ShowToast(TextHelper.GetText("UnknownError"), false, true);
                }
            }
            catch(Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally { MainThread.BeginInvokeOnMainThread(() => { _activityIndicator?.HideActivityIndicator(); }); }
        }

        private void AddNewPdfImageReceipt()
        {
            // Receipt creation starts through the static ReceiptsImageHelper.ShowOptions rather
            // than through this view model's services.
            ReceiptsImageHelper.ShowOptions();
        }

        async Task NavigateNewReceipt(ReceiptImage recipt)
        {

            try
            {
                ImagePickerHelper imagePickerHelper = new ImagePickerHelper();
                // The receipt travels to the NewReceipt route under the key "Newreceipt".
                var navigationParam = new Dictionary<string, object>() { { "Newreceipt", recipt } };
                await Shell.Current.GoToAsync("NewReceipt", navigationParam);

            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private void SubscribeForMessages()
        {
            try
            {
                // LoadReceipts calls this on every load. The IsRegistered check stops a second
                // registration, which WeakReferenceMessenger would reject with an exception.
                if (!WeakReferenceMessenger.Default.IsRegistered<AddedReceiptMessage>(this))
                WeakReferenceMessenger.Default.Register<AddedReceiptMessage>(this, (sender, m) =>
                {
                    var args = m.Value;
                    // A zero payload skips the toast. Either way the handler unregisters, so each
                    // registration handles one message.
                    if (args != 0)
                    {
                        _toastHelper.ShowToast(TextHelper.GetText("ReceiptsSavedMessage").ToString(), true, true);

                    }

                    UnsubscribeForMessages();
                });
            }
            catch (Exception ex) { _logger.ReportException(ex); }
        }

        public void UnsubscribeForMessages()
        {
            WeakReferenceMessenger.Default.Unregister<AddedReceiptMessage>(this);
        }

        /// <summary>
        /// async void, called by Shell on every navigation to this page. Both mode flags are reset
        /// first, so a flag from an earlier visit does not linger when the new query omits its key.
        /// </summary>
        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            IsFromExpense = false;
            IsItemizedExpense = false;
            if (query.ContainsKey("FromExpenseAttachment"))
            {
                Title = TextHelper.GetText("SelectReceipt");
                IsFromExpense = true;
                AttachedExpenseReceipts = new List<ReceiptImage>();
                // The `as` cast replaces the freshly allocated list with null when the value has
                // another type.
                AttachedExpenseReceipts = query["FromExpenseAttachment"] as List<ReceiptImage>;
                
            }
            if (query.ContainsKey("IsItemizeExpense"))
            {
                // The value must be a bool; the direct cast has no fallback.
                IsItemizedExpense = (bool)query["IsItemizeExpense"];
            }
            // Reloads only when "RefreshData" is present and true. The keys it handled are then
            // removed from the dictionary, so they are not acted on again if the same dictionary
            // is applied again.
            if (query.ContainsKey("RefreshData") && (bool)query["RefreshData"])
            {
                if(query.ContainsKey("selectedAttachment"))
                {
                      var selectedReceipt = query["selectedAttachment"] as ReceiptImage;
                
                var navParams = new Dictionary<string, object>()
                {

                    { "selectedAttachment",selectedReceipt}
                };
                // Pauses one second before GoBackAndRefresh runs with the selected attachment.
                await Task.Delay(1000);
                await GoBackAndRefresh(navParams);
                    query.Remove("selectedAttachment");
                    query.Remove("IsItemizeExpense");
                }
                
                query.Remove("RefreshData");
                await LoadReceipts();
            }
        }

        /// <summary>
        /// HasReceipts is set to false while the load runs, and the finally block sets it to true
        /// on every outcome. It therefore signals that loading has finished, not that any receipts
        /// exist.
        /// </summary>
        public async Task LoadReceipts()
        {

            SubscribeForMessages();
            try
            {
               
                HasReceipts = false;
                var receiptResponse = await _expenseClient.CreateService<IExpense>().GetReceipts(_appUtil.SelectedClient.ClientId);
                if (receiptResponse.IsSuccessStatusCode)
                {
                    var receiptList = await ServiceHelper<List<ReceiptImage>>.ReadResponse(receiptResponse);
                    if (receiptList != null && receiptList.Any())
                    {
                        var newList=new List<ReceiptImage>();
                        foreach(var item in receiptList)
                        {
                            // Example: an item with a non-empty Small, OriginalName "a.jpg" and id
                            // 5 is dropped if id 5 is already attached. An item named "doc.pdf"
                            // with a non-empty Original is kept and flagged IsPdf whether or not
                            // it is attached. An item with both Small and Original empty is
                            // dropped. The match is case-sensitive, so "a.PDF" takes the image
                            // branch when Small is set. A null OriginalName with a non-empty Small
                            // throws, and the catch logs it.
                            if(!string.IsNullOrEmpty(item.Small)&&!item.OriginalName.EndsWith("pdf"))
                            {

                                if (AttachedExpenseReceipts != null && AttachedExpenseReceipts.Count > 0)
                                {
                                    if (!AttachedExpenseReceipts.Any(x => x.ReceiptImageId == item.ReceiptImageId))
                                    {
                                        newList.Add(item);
                                    }
                                    
                                }
                                else
                                {
                                    newList.Add(item);
                                }

                            }
                            else if(!string.IsNullOrEmpty(item.Original))
                            {
                                item.IsPdf = true;
                                newList.Add(item);
                            }
                         
                        }
                      
                       Receipts = new ObservableCollection<ReceiptImage>(newList);
                        HasReceipts = true;
                    }
                    else
                    {
                        // A successful response with a null or empty list gives an empty
                        // collection and sets IsNoDataFound.
                        Receipts = new ObservableCollection<ReceiptImage>();
                        HasReceipts = true;
                        RefreshObj.IsNoDataFound = true;
                    }
                }
                else
                {
                    // On a failed status, Receipts keeps its previous contents, and only the
                    // refresh flags change.
                    HasReceipts = true;
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }
            }
            catch (Exception ex) { _logger.ReportException(ex); }
            finally { HasReceipts = true; }
        }

        /// <summary>
        /// Returns null when the id is absent, when the fetch fails, or when an exception is
        /// logged. Once the cache holds any entry, a missing id returns null without fetching
        /// again.
        /// </summary>
        public async Task<Category> GetCategoryAsync(int CategoryID)
        {
            Category category = null;
            try
            {
                if (categories != null && categories.Any())
                {
                    category = categories?.FirstOrDefault(c => c.CategoryID == CategoryID);
                    return category;
                }

                var response = await _expenseService.GetCategories(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    categories = await ServiceHelper<List<Category>>.ReadResponse(response);
                    if (categories != null && categories.Any())
                    {
                        category = categories?.FirstOrDefault(c => c.CategoryID == CategoryID);

                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            return category;
        }

    

        /// <summary>
        /// A failed status code leaves UnattachedExpenseItems at its previous value, and a null
        /// Expenses list throws into the catch. The finally block sets HasExpenseItems to true in
        /// every case.
        /// </summary>
        private async Task LoadUnattachedExpenses()
        {
            HasExpenseItems = false;
            
            try
            {
                var expenseResponse = await _expenseService.GetUnattachedExpenses(_appUtil.SelectedClient.ClientId);
                if (expenseResponse.IsSuccessStatusCode)
                {
                    var expenseList = await ServiceHelper<UnattachedExpenses>.ReadResponse(expenseResponse);
                    if (expenseList != null && expenseList.Expenses.Any())
                    {
                        var items = new ObservableCollection<ExpenseItem>();
                        foreach (var expenseItem in expenseList.Expenses)
                        {
                            expenseItem.IsNoteAvailable = !string.IsNullOrEmpty(expenseItem.Note);
                            expenseItem.IsReimbursableExpense = !expenseItem.CompanyExpense;
                            // True only when ReceiptImages is non-null and has at least one entry.
                            expenseItem.IsReceiptAvailable = expenseItem.ReceiptImages == null || !(expenseItem.ReceiptImages?.Count > 0) ? false : true;
                            // Categories resolve one item at a time. The first call may fetch the
                            // list, and later calls read the cache.
                            expenseItem.CategoryItem = expenseItem.Category_CategoryID <= 0 ? null : await GetCategoryAsync(expenseItem.Category_CategoryID);
                            expenseItem.CategoryDisplayName = expenseItem.IsItemized ? TextHelper.GetText("ItemizeExpense") : expenseItem.CategoryItem?.DisplayName;
                            // When child items exist, the parent Price becomes their sum. For
                            // example, children of 12.50 and 7.50 give 20.00. Otherwise the stored
                            // Price is kept.
                            expenseItem.Price = expenseItem.ExpenseItems == null || !(expenseItem.ExpenseItems?.Count > 0 ) ? expenseItem.Price : expenseItem.ExpenseItems.Sum(x => x.Price);
                            items.Add(expenseItem);
                        }
                        UnattachedExpenseItems = new ObservableCollection<ExpenseItem>(items);
                        HasExpenseItems = true;
                    }
                    else
                    {
                        HasExpenseItems = true;
                        // A null collection here is what sends the attach path in
                        // ViewEditReceiptsDetails to the popup instead of the UnattachedExpenses
                        // page.
                        UnattachedExpenseItems = null;
                    }
                }
            }


            catch (Exception ex) { _logger.ReportException(ex); }
            finally { HasExpenseItems = true; }
        }

        
    }
}
