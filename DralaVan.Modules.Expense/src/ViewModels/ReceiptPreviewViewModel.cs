/*
 * Shows a receipt image or PDF, runs OCR on it through the expense service, and then either offers
 * the recognized total for confirmation or sends the user on to the expense entry page. Shell
 * passes navigation parameters to ApplyQueryAttributes, which sets SelectedReceipt and the flags
 * IsAddExpense, IsAddExpenseReceiptSelection, IsGalleryImage and isFromMyreceipt. Those flags pick
 * the route taken by NavigateToAddExpenseItem, SaveReceipt and RetakePhoto. CreateExpense stores
 * the OCR results in _ocrDetails, which UseAmount, ReEnterAmount and CancelOCR later read or
 * clear. Saving a new receipt uploads it first, and only then navigates and broadcasts
 * AddedReceiptMessage.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http.Headers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Messages;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using TextHelper = DralaVan.Modules.Expense.Helpers.TextHelper;

namespace DralaVan.Modules.Expense.ViewModels;

public partial class ReceiptPreviewViewModel : ViewModelBase, IQueryAttributable
{
    private readonly IActivityIndicator _activityIndicator;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    /// <summary>
    /// Used in two ways: to build the IExpense service for OCR, and passed to ReceiptsImageHelper
    /// when UploadAttachment stores a receipt.
    /// </summary>
    private readonly IAuthenticatedApimClient _expenseClient;
    private readonly IToast _toastHelper;

    public ReceiptPreviewViewModel(IActivityIndicator activityIndicator, IToast toastHelper, IAuthenticatedApimClient expenseClient, IAppUtil appUtil, ILogger logger)
    {
        _activityIndicator = activityIndicator;
        _logger = logger;
        _appUtil = appUtil;
        _expenseClient = expenseClient;
        _toastHelper = toastHelper;        
        CancelCommand = new RelayCommand(CancelOCR);
        SaveCommand = new RelayCommand(SaveReceipt);
        RetakeCommand = new RelayCommand(RetakePhoto);
        // RelayCommand takes a synchronous action, so the async lambda runs as fire-and-forget and
        // invoking the command does not wait for OCR to finish.
        CreateExpenseCommand = new RelayCommand(async () => await CreateExpense());
        UseAmountCommand = new RelayCommand(UseAmount);
        ReEnterAmountCommand = new RelayCommand(ReEnterAmount);
        Title = TextHelper.GetText("ReceiptPreview");
    }
    /// <summary>
    /// Holds the results of the latest CreateExpense run and is null before any run and after
    /// CancelOCR. The recognized fields are read from the first element's results.
    /// </summary>
    List<OCRResponse> _ocrDetails;
    /// <summary>
    /// True when the preview was opened to pick an attachment from Add Expense; the routes then go
    /// back two levels with ../../ instead of one.
    /// </summary>
    [ObservableProperty]
    private bool _isAddExpenseReceiptSelection;

    [ObservableProperty]
    private ReceiptImage _selectedReceipt;

    [ObservableProperty]
    private bool _hasAmount;
    /// <summary>
    /// Set only by the fromMyReceiptPopUp query. It makes CancelOCR leave the page and is forwarded
    /// to the next page as navigatingfromMyReceipts.
    /// </summary>
    bool isFromMyreceipt;

    [ObservableProperty]
    private bool _isAddExpense;

    [ObservableProperty]
    private bool _isGalleryImage;
    [ObservableProperty]
    private bool _isPdf;

    [ObservableProperty]
    private Telerik.Maui.Controls.PdfViewer.DocumentSource _fileUrl;

    /// <summary>
    /// Hidden while OCR runs for a receipt opened from the My Receipts pop-up and shown again once
    /// CreateExpense returns.
    /// </summary>
    [ObservableProperty]
    private bool _showBottomActions = true;

    [ObservableProperty]
    private string _amountText;

    public RelayCommand CancelCommand { get; }
    public RelayCommand SaveCommand { get; }
    public RelayCommand RetakeCommand { get; }
    public RelayCommand CreateExpenseCommand { get; }
    public RelayCommand UseAmountCommand { get; }
    public RelayCommand ReEnterAmountCommand { get; }

    /// <summary>
    /// When a total is on screen and the page was not opened from My Receipts, cancel returns to
    /// the plain preview by clearing the title, OCR results and amount; otherwise it leaves the
    /// page.
    /// </summary>
    private async void CancelOCR()
    {
        try
        {
            if (HasAmount && !isFromMyreceipt)
            {
                Title = TextHelper.GetText("ReceiptPreview");
                _ocrDetails = null;
                HasAmount = false;
                AmountText = string.Empty;
            }
            else
              await GoBack();
        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
        }
    }

    /// <summary>
    /// Passes the OCR fields on without the total, so the next page gets no amount. The name check
    /// ignores case; for example, fields named Total and date leave only date, wrapped in a new
    /// single-element list.
    /// </summary>
    private void ReEnterAmount()
    {
        try
        {
            // If _ocrDetails is null or empty this throws; the exception is only logged and no
            // navigation happens.
            var ocrResult_modified = _ocrDetails.FirstOrDefault().results.Where(x => !x.FieldName.Equals("total", StringComparison.CurrentCultureIgnoreCase)).ToList();
            var checkOCR_modified = new List<OCRResponse>()
            {
                new OCRResponse(){ results=ocrResult_modified.ToArray() }
            };
            NavigateToAddExpenseItem(checkOCR_modified);
        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
        }
    }

    /// <summary>
    /// Forwards the full OCR list with the total, so the amount just shown is kept.
    /// </summary>
    private void UseAmount()
    {
        NavigateToAddExpenseItem(_ocrDetails);
    }


    /// <summary>
    /// Sends the receipt for OCR, stores the parsed response and decides what comes next. If a
    /// total is found, the page stays and shows it; in every other case it navigates on. Any
    /// exception is logged, and the finally block always hides the activity indicator.
    /// </summary>
    private async Task CreateExpense()
    {
        try
        {
            // Empties the results of an earlier run. If the response is not a success, nothing
            // replaces them.
            _ocrDetails?.Clear();
            StreamContent requestContent = null;
            _activityIndicator?.ShowActivityIndicator();
            HttpResponseMessage response;
            var service = _expenseClient.CreateService<IExpense>();
            using var formData = new MultipartFormDataContent();
            // A non-blank AlbumPath points to a file on the device, whose contents are sent as the
            // form part named receipt.
            if (!string.IsNullOrWhiteSpace(SelectedReceipt.AlbumPath))
            {
                requestContent = new StreamContent(new FileStream(SelectedReceipt.AlbumPath, FileMode.Open));
                requestContent.Headers.ContentType = new MediaTypeHeaderValue($"multipart/form-data");
                // FileNameStar carries the same name in the extended header form, which allows
                // characters the plain FileName cannot hold.
                requestContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                {
                    Name = "receipt",
                    FileName = SelectedReceipt.Name,
                    FileNameStar = SelectedReceipt.Name
                };
                formData.Add(requestContent, "receipt");
                response = await service.GetOCRDetails(formData);
            }
            else
            {
                // With no device path, the receipt is referenced by its Original value, the
                // literal "receipts", its id as text and its owner id.
                response = await service.GetOCRDetails(SelectedReceipt.Original, "receipts", SelectedReceipt.ReceiptImageId.ToString(), SelectedReceipt.Owner_UserId);
            }
            
            if (response.IsSuccessStatusCode)
            {
                var ocrData = await ServiceHelper<List<OCRResponse>>.ReadResponse(response);
                _ocrDetails = ocrData;
                _logger.TrackEvent("Receipt image Ocr details extraction Success");
                // A null or empty list falls through to the else branch and still navigates, so
                // the user can enter the expense by hand.
                if (ocrData != null && ocrData.Count > 0)
                {
                    _logger.TrackEvent("Receipt image Ocr details extraction Success. OCR Items Available");
                    // A total counts as found when any field of the first response element is
                    // named total after lowercasing.
                    HasAmount = ocrData.FirstOrDefault().results.Where(x => x.FieldName.ToLower().Equals("total")).ToList().Count > 0;
                    if (!HasAmount)
                    {
                        // No Total Amount read by OCR , navigate to the AddExpense Page
                        NavigateToAddExpenseItem(ocrData);
                    }
                    else
                    {
                        Title = TextHelper.GetText("UseThisAmount");
                        // When several total fields exist, only the first one's value is used.
                        var amount = ocrData.FirstOrDefault().results.Where(x => x.FieldName.ToLower().Equals("total")).ToList().FirstOrDefault().FieldValue;
                        // Parsed with the invariant culture and shown with two decimals. For
                        // example, "1234.5" becomes "1,234.50" under en-US.
                        AmountText = Convert.ToDouble(amount, CultureInfo.InvariantCulture).ToString("N2");
                    }
                }
                else
                {
                    _logger.TrackEvent("Receipt image Ocr details extraction Success. OCR Items are not Available");
                    NavigateToAddExpenseItem(ocrData);
                }
            }
            else
            {
                // On a failed response the body is logged, and the user moves on with an empty OCR
                // list, so nothing is prefilled.
                _logger.TrackEvent("Receipt image Ocr details extraction Failed");
                _logger.TrackEvent("Ocr Response : " + response.Content.ReadAsStringAsync().Result.ToString());
                NavigateToAddExpenseItem(new List<OCRResponse>());
            }
        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
        }
        finally
        {
            _activityIndicator?.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Builds the parameters for the next page from the OCR list and the receipt. In add-expense
    /// mode it returns to the expense being edited; otherwise it opens AddExpenseItem marked as an
    /// unattached expense.
    /// </summary>
    private async void NavigateToAddExpenseItem(List<OCRResponse> receiptItemDetails)
    {
        try
        {
            var dictionary = new Dictionary<string, object>
            {
                {"receiptOCRDetails", receiptItemDetails},
                {"selectedAttachment", SelectedReceipt}
            };
            if (IsAddExpense)
            {
                // In receipt-selection mode it goes back two levels, skipping the picker page, and
                // does not add the My Receipts flag.
                if (IsAddExpenseReceiptSelection)
                    await Shell.Current.GoToAsync($"../../", dictionary);
                else
                {
                    dictionary.Add("navigatingfromMyReceipts", isFromMyreceipt);
                    await GoBackAndRefresh(dictionary);
                }
            }
            else
            {
                dictionary.Add("unattachedExpense", true);
                dictionary.Add("navigatingfromMyReceipts", isFromMyreceipt);
                await Shell.Current.GoToAsync($"AddExpenseItem", dictionary);
            }

        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
        }
    }

    /// <summary>
    /// Replaces SelectedReceipt with a new pick from the gallery or the camera, depending on
    /// IsGalleryImage. A cancelled pick leaves the current receipt as it is.
    /// </summary>
    private async void RetakePhoto()
    {
        try
        {
            if (IsGalleryImage)
            {
                var imagePicker = new ImagePickerHelper();
                var pickedFile = await imagePicker.GalleryPicker();
                if (pickedFile != null)
                {
                    // The name is "receipt" plus the UTC time to the millisecond in
                    // yyyyMMddHHmmssfff form. It ends in .pdf when the picked path ends in pdf,
                    // ignoring case, and in .jpg otherwise.
                    var imageDetails = new ReceiptImage { IsNew = true, AlbumPath = pickedFile.FullPath, Date = DateTime.UtcNow.ToString("MM/dd/yy"), Name = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + (pickedFile.FullPath.EndsWith("pdf", StringComparison.OrdinalIgnoreCase) ? ".pdf" : ".jpg"), Bytes = imagePicker.SetReceiptBytesFromPath(true, pickedFile) };
                    SelectedReceipt = imageDetails;
                }
            }
            else
            {
                // In receipt-selection mode, retaking returns to the previous page instead of
                // opening the camera.
                if (IsAddExpenseReceiptSelection)
                {
                    await GoBackAndRefresh();
                }
                else
                {
                    var imagePicker = new ImagePickerHelper();
                    var pickedFile = await imagePicker.CameraPicker();
                    if (pickedFile != null)
                    {
                        // Camera captures are always named .jpg and read with the first
                        // SetReceiptBytesFromPath argument set to false, unlike gallery picks.
                        var imageDetails = new ReceiptImage { IsNew = true, AlbumPath = pickedFile.FullPath, Date = DateTime.UtcNow.ToString("MM/dd/yy"), Name = "receipt" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + ".jpg", Bytes = imagePicker.SetReceiptBytesFromPath(false, pickedFile) };
                        SelectedReceipt = imageDetails;
                    }
                }
            }
        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
        }
    }

    /// <summary>
    /// Outside add-expense mode, the receipt is uploaded before navigating. In add-expense mode, no
    /// upload happens and the receipt is just handed back as selectedAttachment.
    /// </summary>
    private async void SaveReceipt()
    {
        try
        {
            if (!IsAddExpense)
            {
                await UploadAttachment(SelectedReceipt);
                // Read after the upload because UploadAttachment writes the server's id into this
                // same object.
                int newReceiptId = SelectedReceipt.ReceiptImageId;
                _logger.TrackEvent("Expense:User added new receipt");
                var dictionary = new Dictionary<string, object>
                {
                    {"FromSaveReceipt", SelectedReceipt},
                    {"RefreshData", true}
                };
                var navStack = Application.Current.MainPage.Navigation.NavigationStack;
                // When at least three pages are stacked and the page just below this preview is
                // bound to ExpenseViewModel, the route replaces this page with MyReceipts;
                // otherwise it goes back one level.
                if (navStack != null && navStack.Count > 2 && navStack[^2].BindingContext is ExpenseViewModel expenseVM)
                {
                    await Shell.Current.GoToAsync($"../MyReceipts", dictionary);
                }
                else
                {
                   await Shell.Current.GoToAsync($"../", dictionary);
                }
                // My Receipts, shown again, tells the receipt was saved.
                WeakReferenceMessenger.Default.Send(new AddedReceiptMessage(newReceiptId));
                // Runs after navigation has started; a failed upload threw before it.
                _toastHelper.ShowToast(TextHelper.GetText("ReceiptSaveSuccess"), true);
            }
            else
            {
                var dictionary = new Dictionary<string, object>
                {
                    {"selectedAttachment", SelectedReceipt}
                };
                // Same two-level versus one-level choice as in NavigateToAddExpenseItem.
                if (IsAddExpenseReceiptSelection)
                    await Shell.Current.GoToAsync($"../../", dictionary);
                else
                   await GoBackAndRefresh(dictionary);
            }            
        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
        }
    }

    /// <summary>
    /// Uploads the receipt and fills in its id, its PDF flag, its thumbnail and its date. A
    /// non-success response shows a toast and throws. Every exception is logged and rethrown, so
    /// SaveReceipt stops before navigating, messaging or showing the success toast.
    /// </summary>
    private async Task UploadAttachment(ReceiptImage receipt)
    {
        try
        {
            // The indicator calls are queued to the main thread, so this method can be called off
            // the UI thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _activityIndicator?.ShowActivityIndicator();
            });
            (HttpResponseMessage, ReceiptImage) result = await ReceiptsImageHelper.UploadReceipt(receipt, 0, _expenseClient);
            if (result.Item1.IsSuccessStatusCode)
            {
                receipt.ReceiptImageId = result.Item2.ReceiptImageId;
                // A non-positive id from the helper means the id is instead read from the response
                // body.
                if (receipt.ReceiptImageId <= 0)
                {
                    var newReceipt = await ServiceHelper<ReceiptImage>.ReadResponse(result.Item1);
                    receipt.ReceiptImageId = newReceipt.ReceiptImageId;
                }
                // The suffix check is case-sensitive. Names built by RetakePhoto use lower-case
                // .pdf.
                if (receipt.Name.EndsWith("pdf"))
                    receipt.IsPdf = true;
                else
                {
                    receipt.IsPdf = false;
                    // Only images get a small thumbnail source; PDFs leave Image untouched.
                    receipt.Image = ImageHelper.GetReceiptSource(receipt, ReceiptImage.Size.Small, "");
                }
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // The date is queued to the main thread like the indicator calls, so it may be
                    // set after this method returns.
                    receipt.Date = DateTime.UtcNow.ToString("MM/dd/yy");
                });
            }
            else
            {
                _toastHelper.ShowToast(TextHelper.GetText("UploadFailed"), false);
                throw new HttpRequestException(result.Item1.ReasonPhrase);
            }
        }
        catch (Exception exp)
        {
            _logger.ReportException(exp);
            throw;
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _activityIndicator?.HideActivityIndicator();
            });
        }
    }


    /// <summary>
    /// Shell calls this with the navigation query. Keys are handled in a fixed order: NewReceipt,
    /// fromMyReceiptPopUp, FromAddExpense, then IsGalleryImage. Because of that order, later keys
    /// can overwrite SelectedReceipt and IsAddExpense.
    /// </summary>
    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.ContainsKey("NewReceipt"))
        {
            // A value that is not a ReceiptImage leaves SelectedReceipt null, which is treated as
            // not a PDF.
            SelectedReceipt = query.TryGetValue("NewReceipt", out var selectedAttachment) ? selectedAttachment as ReceiptImage : null;
            if (SelectedReceipt != null && SelectedReceipt.IsPdf)
            {
                IsPdf = true;
                // PDFs are shown through a document source built from Original; images need no
                // extra step here.
                FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);
            }
            else
            {
                IsPdf = false;
            }
            // Removing the key means the same dictionary, if applied again, does not reload the
            // receipt.
            query.Remove("NewReceipt");
        }
        if (query.ContainsKey("fromMyReceiptPopUp"))
        {
            isFromMyreceipt = true;
            ShowBottomActions = false;
            // Opening from the My Receipts pop-up starts OCR right away, with no user command.
            SelectedReceipt = query.TryGetValue("fromMyReceiptPopUp", out var selectedAttachment) ? selectedAttachment as ReceiptImage : null;
            if (SelectedReceipt != null && SelectedReceipt.IsPdf)
            {
                IsPdf = true;
                FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);
            }
            else
            {
                IsPdf = false;
            }
            // IsAddExpense is set before CreateExpense because NavigateToAddExpenseItem reads it
            // to pick the route.
            if (query.ContainsKey("FromAddExpense"))
                IsAddExpense = (bool)query["FromAddExpense"];
            // Awaited, so the bottom actions stay hidden until OCR has finished or navigation has
            // begun.
            await CreateExpense();
            ShowBottomActions = true;
            query.Remove("fromMyReceiptPopUp");
        }
        if (query.ContainsKey("FromAddExpense"))
        {
            IsAddExpense = (bool)query["FromAddExpense"];
            // FromExpenseAttachReceipt replaces the receipt only when the selection flag is
            // present and true.
            if (query.ContainsKey("FromAddExpenseReceiptSelection"))
            {
                IsAddExpenseReceiptSelection = (bool)query["FromAddExpenseReceiptSelection"];
                if (IsAddExpenseReceiptSelection)
                {
                    SelectedReceipt = query.TryGetValue("FromExpenseAttachReceipt", out var selectedAttachment) ? selectedAttachment as ReceiptImage : null;
                    if (SelectedReceipt != null && SelectedReceipt.IsPdf)
                    {
                        IsPdf = true;
                        FileUrl = ImageHelper.ReceiptPdfWithSAS(SelectedReceipt.Original);
                    }
                    else
                    {
                        IsPdf = false;
                    }
                }
            }
        }
        if (query.ContainsKey("IsGalleryImage"))
        {
            // Decides whether RetakePhoto opens the gallery or the camera.
            IsGalleryImage = (bool)query["IsGalleryImage"];
        }
    }
}
