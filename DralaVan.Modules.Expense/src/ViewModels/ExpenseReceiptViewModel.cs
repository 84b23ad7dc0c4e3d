/*
 * Shows one receipt, picked from the navigation query, either as a PDF document source or as an
 * image, and lets the user edit, delete, attach or leave it. ApplyQueryAttributes checks which key
 * arrived (SelectedReceipt, MyReceipt, FromExpense, FromSaveReceipt or FromEditReceipt) and sets
 * SelectedReceipt, the PDF and new-receipt flags, the display source, the name and the date from
 * it. ViewReceiptCommand opens an action sheet that leads either to an edit popup fed through
 * _appUtil or to a confirmed delete through the expense API. CancelCommand and AttachCommand
 * return to the previous page and pass SelectedReceipt back under different keys. All of these
 * read the same SelectedReceipt, so the receipt in place when a command runs is the one set by the
 * latest query.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Telerik.Maui.Controls.PdfViewer;
using System.Timers;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class ExpenseReceiptViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAlertsHelper _alertsHelper;
        /// <summary>
        /// Every API call builds its IExpense service from this client at the time of the call,
        /// using the client ID held in _appUtil.SelectedClient.
        /// </summary>
        private readonly IAuthenticatedApimClient _expenseClient;
        [ObservableProperty]
        private bool _isNewReceipt = true;
        private IExpense _expenseService;
        private readonly IToast _toastHelper;
        private readonly IPopupService _popupService;
        [ObservableProperty]
        private ReceiptImage _selectedReceipt;
        [ObservableProperty]
        private bool _isPdf;
        [ObservableProperty]
        private DocumentSource _fileUrl;
        [ObservableProperty]
        private bool _hasBackButton;
        [ObservableProperty]
        private bool _isExpencereceipt;
        [ObservableProperty]
        private bool _isMyreceipt;
        [ObservableProperty]
        private ImageSource _selectedReceiptImage;
        [ObservableProperty]
        private ImageSource _selectedReceiptImageUri;
        [ObservableProperty]
        private string _selectedReceiptName;
        [ObservableProperty]
        private string _date;
        [ObservableProperty]
        private string _submitSuccessMessage;
        [ObservableProperty]
        private bool _isFromExpense;
        [ObservableProperty]
        private bool _isSubmitSuccessStatusMessageVisible;

        /// <summary>
        /// A new timer is created on each DisplayToast call and stored here, so the elapsed handler
        /// stops and disposes whatever timer this field holds when it runs.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Set to true after a save or an edit arrives through the query.
        /// </summary>
        bool RefreshData = false;
        public RelayCommand ViewReceiptCommand {get;}
        public RelayCommand CancelCommand { get; }
        public RelayCommand AttachCommand { get; }
        /// <summary>
        /// All dependencies come from the container. The commands are built once here and bound by
        /// the view for the lifetime of this instance.
        /// </summary>
        public ExpenseReceiptViewModel(IToast toastHelper,
                             ILogger logger,
                             IAppUtil appUtil,
                             IAuthenticatedApimClient expenseClient,
                             IAlertsHelper alertsHelper,
                             IActivityIndicator activityIndicator,
                             IPopupService popupService)
        {
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            _expenseClient = expenseClient;          
            _toastHelper = toastHelper;
            _appUtil = appUtil;
            _logger = logger;
            _popupService = popupService;
            HasBackButton = true;
            CancelCommand = new RelayCommand(Cancel);
            AttachCommand = new RelayCommand(Attach);
            ViewReceiptCommand = new RelayCommand(EditDeleteReceipt);
            IsPdf= false;
        }

        /// <summary>
        /// This is async void because RelayCommand takes a plain Action, so every exception is
        /// caught and logged here rather than passed to a caller.
        /// </summary>
        private async void EditDeleteReceipt()
        {
            try
            {
               string result =  "";
               // On Android, Edit and Delete are passed as ordinary buttons. On other platforms
               // Delete goes in the destructive slot and Edit is the single extra button, so the
               // sheet lays out differently while returning the same strings.
               if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                {
                   string[] buttons = {  TextHelper.GetText("EditReceipt"), TextHelper.GetText("DeleteReceiptText")};
                   result = await  Microsoft.Maui.Controls.Application.Current?.MainPage?.DisplayActionSheet(
                       null,
                       TextHelper.GetText("CancelLabel"),
                       null,
                       buttons);
               }
               else
               {
                   result = await  Microsoft.Maui.Controls.Application.Current?.MainPage?.DisplayActionSheet(
                       null,
                       TextHelper.GetText("CancelLabel"), 
                       TextHelper.GetText("DeleteReceiptText"),
                       TextHelper.GetText("EditReceipt"));
               }
                
                // The choice is identified by comparing it to the same localized strings. Any
                // other result matches none of the checks below and the method ends with no
                // action.
                if (result == TextHelper.GetText("CancelLabel"))
                {
                    return;
                }
                if (result == TextHelper.GetText("EditReceipt"))
                {
                    // The edit popup gets its data from _appUtil.NewReceiptNavData rather than
                    // from a query, so that property must be set before ShowPopup is called.
                    var navData = new Dictionary<string, object>()
                    {
                        { "SelectedReceipt", SelectedReceipt },
                        { "IsEditReceipt", true},
                    };
                    _appUtil.NewReceiptNavData = navData;
                    _popupService.ShowPopup<NewReceiptViewModel>();
                }
                if (result == TextHelper.GetText("DeleteReceiptText"))
                {
                    var title = TextHelper.GetText("DeleteReceiptText");
                    var message = string.Format(TextHelper.GetText("MessageAlertWithdrawReceipt"));
                    var okLabel = TextHelper.GetText("Delete");
                    var cancelLabel = TextHelper.GetText("Cancel");
                    // The delete only goes ahead when the user picks the Delete label, which makes
                    // the alert return true.
                    var yes = await _alertsHelper.DisplayAlertAsync(title, message, okLabel, cancelLabel);
                    if(yes)
                    {
                        await DeleteReceipt();
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return;
            }
        }

        /// <summary>
        /// Sends the selected client's ID and the receipt ID, as a string, to RemoveReceipt. A
        /// success status shows a toast and returns through GoBack; any other status shows a
        /// generic error toast. If SelectedReceipt or SelectedClient is null, the resulting
        /// exception is logged and nothing else happens.
        /// </summary>
        private async Task DeleteReceipt()
        {
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().RemoveReceipt(_appUtil.SelectedClient.ClientId, SelectedReceipt.ReceiptImageId.ToString());
               
                if (response.IsSuccessStatusCode)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("ReceiptDeletedMessage"), true, true); 
                    await GoBack();
                }
                else
                {
                    _toastHelper.ShowToast(TextHelper.GetText("UnknownError"), false, true); 
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return;
            }
        }

        /// <summary>
        /// When the page was opened from an expense, it pops one level and hands the receipt back
        /// under FromExpenseAttachment. Otherwise it takes the base class GoBackAndRefresh route,
        /// which gets no parameters.
        /// </summary>
        public override async Task GoBack()
        {

            if (IsFromExpense)
            {
                var navigationParams = new Dictionary<string, object>()
                {
                    { "FromExpenseAttachment", SelectedReceipt}
                };
                await Shell.Current.GoToAsync("..", navigationParams);
            }
            else
            {
                await GoBackAndRefresh();
            }

        }
        /// <summary>
        /// Cancel and Attach differ only in the key they send, FromExpenseAttachment or
        /// selectedAttachment, so the receiving page tells the two actions apart by key.
        /// </summary>
        private async void Cancel()
        {
            var navigationParams = new Dictionary<string, object>()
                {
                    { "FromExpenseAttachment", SelectedReceipt}
                };
            await GoBackAndRefresh(navigationParams);
        }

        private async void Attach()
        {
            var navigationParams = new Dictionary<string, object>()
                {
                    { "selectedAttachment", SelectedReceipt}
                };

            await GoBackAndRefresh(navigationParams);
        }

        /// <summary>
        /// Each known key is tested on its own in a fixed order. If a query holds more than one
        /// key, later blocks overwrite SelectedReceipt and the display fields set by earlier ones.
        /// Only the three flags below are reset at the start.
        /// </summary>
        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            IsSubmitSuccessStatusMessageVisible = false;
            IsFromExpense = false;
            IsPdf = false;
            if (query.ContainsKey("SelectedReceipt"))
            {
                try
                {
                    // A value that is not a ReceiptImage becomes null through the as cast, and the
                    // block below is then skipped.
                    SelectedReceipt = query.TryGetValue("SelectedReceipt", out var receiptValue)
                        ? receiptValue as ReceiptImage
                        : null;
                    if (SelectedReceipt != null)
                    {
                        IsExpencereceipt = true;
                        IsMyreceipt = false;
                        // This branch checks Name, while most later branches check OriginalName.
                        // EndsWith("pdf") is case-sensitive here, so "bill.pdf" takes the PDF path
                        // and "bill.PDF" falls through to the image path.
                        if(!string.IsNullOrWhiteSpace(SelectedReceipt.Name) && SelectedReceipt.Name.EndsWith("pdf"))
                        {
                            IsPdf= true;
                            // A non-empty Original means the PDF is stored remotely and loaded
                            // from the URL that ReceiptPdfWithSAS builds. Otherwise the PDF is
                            // shown from the Bytes already held in memory.
                            if(!string.IsNullOrEmpty(SelectedReceipt.Original))
                            {
                                IsNewReceipt= false;
                                FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);                               
                            }
                            else
                            {
                                IsNewReceipt= true;
                                FileUrl = new ByteArrayDocumentSource(SelectedReceipt.Bytes, true);
                            }
                        }
                        
                        else if(!string.IsNullOrEmpty(SelectedReceipt.Large))
                        {
                            IsNewReceipt= false;
                            SelectedReceiptImageUri = ImageHelper.GetReceiptSource(
                            SelectedReceipt, ReceiptImage.Size.Large);
                        }
                        else
                        {
                            IsNewReceipt= true;
                            SelectedReceiptImage = ImageHelper.GetReceiptSource(
                            SelectedReceipt, ReceiptImage.Size.Large);
                        }
                        // For example, a PDF with an empty Original sets IsNewReceipt to true, so
                        // Date is shown. A JPEG with a Large path sets it to false, so ReceiptDate
                        // is shown.
                        if(IsNewReceipt)
                        {
                         Date = SelectedReceipt.Date;
                        }
                        else{
                             Date = SelectedReceipt.ReceiptDate;
                        }
                        
                        SelectedReceiptName = SelectedReceipt.Name;
                    }
                }
                catch (Exception ex)
                {
                    _logger.ReportException(ex);
                }
            }
            
            if (query.ContainsKey("MyReceipt"))
            {
                SelectedReceipt = query.TryGetValue("MyReceipt", out var receiptValue)
                    ? receiptValue as ReceiptImage
                    : null;
                if (SelectedReceipt != null)
                {
                    IsExpencereceipt = false;
                    IsMyreceipt = true;
                    // A null OriginalName takes the image path. This block is outside the try,
                    // so an exception here leaves the async void method.
                    if(SelectedReceipt.OriginalName?.EndsWith("pdf") == true)
                        {
                            IsPdf= true;
                            if(!string.IsNullOrEmpty(SelectedReceipt.Original))
                            {
                                IsNewReceipt= false;
                                FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);  
                            }
                            else
                            {
                                IsNewReceipt= true;
                                FileUrl = new ByteArrayDocumentSource(SelectedReceipt.Bytes, true);
                            }
                        }
                    else
                    {
                        // This branch leaves IsNewReceipt unchanged and always puts the image into
                        // SelectedReceiptImage, whatever the Large path holds.
                        SelectedReceiptImage = ImageHelper.GetReceiptSource(
                        SelectedReceipt, ReceiptImage.Size.Large );
                    }
                    SelectedReceiptName = SelectedReceipt.OriginalName;
                    Date = SelectedReceipt.ReceiptDate;


                }
            }
            // The Large check after the PDF block is a separate if, not an else. For a PDF,
            // IsNewReceipt is therefore recomputed from Large alone and an image source is also
            // set, while IsPdf stays true. For example, "r.pdf" with an Original path but an empty
            // Large path ends with IsNewReceipt set to true.
            if (query.ContainsKey("FromExpense"))
            {
                SelectedReceipt = query.TryGetValue("FromExpense", out var receiptValue)
                   ? receiptValue as ReceiptImage
                   : null;
                if (SelectedReceipt != null)
                {
                    IsFromExpense = true;
                    IsExpencereceipt = true;
                    IsMyreceipt = false;
                    if(SelectedReceipt.OriginalName?.EndsWith("pdf") == true)
                    {
                        if(!string.IsNullOrEmpty(SelectedReceipt.Original))
                        {
                           IsNewReceipt= false;
                           FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);  
                        }
                        else
                        {
                                IsNewReceipt= true;
                                FileUrl = new ByteArrayDocumentSource(SelectedReceipt.Bytes, true);
                        }
                        IsPdf=true;
                    }
                     if(!string.IsNullOrEmpty(SelectedReceipt.Large))
                        {
                            IsNewReceipt= false;                           
                            SelectedReceiptImageUri = ImageHelper.GetReceiptSource(
                            SelectedReceipt, ReceiptImage.Size.Large);
                        }
                        else
                        {
                            IsNewReceipt= true;
                            SelectedReceiptImage = ImageHelper.GetReceiptSource(
                            SelectedReceipt, ReceiptImage.Size.Large);
                        }
                    SelectedReceiptName = SelectedReceipt.OriginalName;                   
                    Date = SelectedReceipt.ReceiptDate;

                }
            }
            // Arrives after a receipt is saved. The display rules match the MyReceipt branch, but
            // the name and date come from Name and Date instead of OriginalName and ReceiptDate,
            // and a save-success toast is shown.
            if (query.ContainsKey("FromSaveReceipt"))
            {
                SelectedReceipt = query.TryGetValue("FromSaveReceipt", out var receiptValue)
                  ? receiptValue as ReceiptImage
                  : null;
                if (SelectedReceipt != null)
                {
                    IsMyreceipt = true;
                    IsExpencereceipt = false;
                    if(SelectedReceipt.Name.EndsWith("pdf"))
                        {
                            IsPdf= true;
                            if(!string.IsNullOrEmpty(SelectedReceipt.Original))
                            {
                                IsNewReceipt= false;
                                FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original); 
                            }
                            else
                            {
                                IsNewReceipt= true;
                                FileUrl = new ByteArrayDocumentSource(SelectedReceipt.Bytes, true);

                            }
                            
                        }
                    else
                    {
                        SelectedReceiptImage = ImageHelper.GetReceiptSource(
                        SelectedReceipt, ReceiptImage.Size.Large );
                    }
                    SelectedReceiptName = SelectedReceipt?.Name;
                    Date = SelectedReceipt?.Date;
                    _toastHelper.ShowToast(TextHelper.GetText("ReceiptSaveSuccess"), true,true);
                    RefreshData = true;
                }
            }
            // Arrives after an edit. This block does no PDF check, always builds an image source,
            // shows a confirmation toast and sets RefreshData.
            if (query.ContainsKey("FromEditReceipt"))
            {
                SelectedReceipt = query.TryGetValue("FromEditReceipt", out var receiptValue)
                  ? receiptValue as ReceiptImage
                  : null;
                if (SelectedReceipt != null)
                {
                    IsMyreceipt = true;
                    IsExpencereceipt = false;
                    SelectedReceiptImage = ImageHelper.GetReceiptSource(
                    SelectedReceipt, ReceiptImage.Size.Large);
                    SelectedReceiptName = SelectedReceipt.OriginalName;
                    Date = SelectedReceipt.ReceiptDate;
                    _toastHelper.ShowToast("Your changes have been changed", true,true);
                    RefreshData = true; 
                }
            }
            // This runs only when RefreshData is true and FromEditReceipt is present, so the block
            // above has already run for the same receipt. This block then adds PDF handling and
            // overwrites the display fields.
            if ((query.TryGetValue("RefreshData", out var value) ? (bool)value : false) && query.ContainsKey("FromEditReceipt"))
            {
                SelectedReceipt = query.TryGetValue("FromEditReceipt", out var receiptValue)
                  ? receiptValue as ReceiptImage
                  : null;
                if (SelectedReceipt != null)
                {
                    IsMyreceipt = true;
                    IsExpencereceipt = false;
                    if(SelectedReceipt.OriginalName.EndsWith("pdf"))
                        {
                            IsPdf= true;
                            if(!string.IsNullOrEmpty(SelectedReceipt.Original))
                            {
                                IsNewReceipt= false;
                                FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);  
                            }
                            else
                            {
                                IsNewReceipt= true;
                                FileUrl = new ByteArrayDocumentSource(SelectedReceipt.Bytes, true);
                            }
                        }
                    else
                    {
                        SelectedReceiptImage = ImageHelper.GetReceiptSource(
                        SelectedReceipt, ReceiptImage.Size.Large);
                    }
                    SelectedReceiptName = SelectedReceipt.OriginalName;
                    Date = SelectedReceipt.ReceiptDate;
                    _toastHelper.ShowToast("Your changes have been changed", true,true);
                    // When the edited receipt has a stored Original but no Bytes, the bytes are
                    // downloaded after the display fields and the toast, so the page is already
                    // showing the receipt while the download runs.
                    if(SelectedReceipt !=null && 
                    SelectedReceipt.Bytes == null &&
                   !string.IsNullOrWhiteSpace(SelectedReceipt.Original) )
                   {
                        SelectedReceipt.Bytes = await ImageHelper.GetReceiptSourceBytes(SelectedReceipt.Original);
                   }
                }
               
            }
            // Removes the flag from the passed dictionary, so a later call with the same
            // dictionary does not repeat the refresh branch.
            query.Remove("RefreshData");
        }

        /// <summary>
        /// Shows the inline status message and starts a 2000 ms timer whose Elapsed handler hides
        /// it again. The handler is attached after Start, which is still well before the first
        /// tick.
        /// </summary>
        private void DisplayToast(string Message)
        {
            IsSubmitSuccessStatusMessageVisible = true;
            SubmitSuccessMessage = Message;
            timer = new System.Timers.Timer(2000);
            timer.Start();
            timer.Elapsed += SetContentViewVisible;
        }

        /// <summary>
        /// Clears the message and ends the timer held in the timer field once the 2000 ms have
        /// passed.
        /// </summary>
        private void SetContentViewVisible(object sender, ElapsedEventArgs e)
        {
            // We need to use the dispatcher to ensure the view is updated
            // immediately since we're using a timer. Otherwise, we'd have to wait
            // for a UI event from the user to trigger an update.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                IsSubmitSuccessStatusMessageVisible = false;
                SubmitSuccessMessage = string.Empty;
                timer.Stop();
                timer.Dispose();
            });
        }

        /// <summary>
        /// Fetches all receipts for the selected client and swaps in the entry whose ReceiptImageId
        /// matches the current receipt. An empty list, no match, a failure status or an exception
        /// each leaves SelectedReceipt as it was.
        /// </summary>
        private async Task LoadReceipts()
        {
            // The indicator calls are sent to the main thread because this method may continue off
            // it after the await. The finally block hides the indicator on every path.
            MainThread.BeginInvokeOnMainThread(() => { _activityIndicator?.ShowActivityIndicator(); });
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetReceipts(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    var receiptImages = await ServiceHelper<List<ReceiptImage>>.ReadResponse(response);
                    if (receiptImages != null && receiptImages.Any())
                    {
                        var receiptList = new List<ReceiptImage>(receiptImages);
                        // Matching is by ReceiptImageId only, so the fetched copy replaces the
                        // current object and any in-memory Bytes it held are not kept.
                        var selectedReceipt = receiptList?.FirstOrDefault(receiptItem => receiptItem.ReceiptImageId == SelectedReceipt?.ReceiptImageId);
                        if (selectedReceipt != null)
                        { 
                            SelectedReceipt = selectedReceipt;
                        } 
                    } 
                }
               
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                MainThread.BeginInvokeOnMainThread(() => { _activityIndicator?.HideActivityIndicator(); });
            }
        }
    }
}
