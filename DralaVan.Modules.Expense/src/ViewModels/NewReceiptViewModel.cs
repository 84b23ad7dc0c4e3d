/*
 * Backs a popup where the user names a receipt image and saves it, either uploading a new image or
 * renaming one already stored. InitializeData reads the parameters left in
 * _appUtil.NewReceiptNavData, sets the title and name, loads image bytes for an edit, and then
 * clears that data. SaveReceipt checks the name and appends the file extension, then calls
 * EditReceipt on the expense service or uploads through UploadAttachment, and finally closes the
 * popup and navigates with Shell. The popup field must be set before CancelCommand or SaveCommand
 * runs, since both close it.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Messages;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.Expense.ViewModels;

public partial class NewReceiptViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAuthenticatedApimClient _expenseClient;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IAlertsHelper _alertsHelper;
    private IExpense _expenseService;
    private readonly IToast _toastHelper;
    [ObservableProperty]
    private ReceiptImage _selectedReceipt;

    /// <summary>
    /// Starts as the current local time in the default string format of the current culture.
    /// </summary>
    private string _date = DateTime.Now.ToString();
    public string Date
    {
        get { return _date; }
        set
        {

            SetProperty(ref _date, value);
        }
    }

    private string StringFormat = "MM/d/yy";
    [ObservableProperty]
    private string _name;
    [ObservableProperty]
    private string _comments;
    [ObservableProperty]
    private string _pageTitle;
    [ObservableProperty]
    private bool _isEditReceipt;
    [ObservableProperty]
    private RefreshObject _refreshObj;
    [ObservableProperty]
    private bool _hasReceipts;
    [ObservableProperty]
    private bool _showError;

    public CommunityToolkit.Maui.Views.Popup popup;

    public RelayCommand CancelCommand { get; }
    public RelayCommand SaveCommand { get; }

    public NewReceiptViewModel(
        IToast toastHelper,       
        IAuthenticatedApimClient expenseClient,
        IAppUtil appUtil,
        ILogger logger,
        IAlertsHelper alertsHelper,
        IActivityIndicator activityIndicator)
    {
        _logger = logger;
        _appUtil = appUtil;
        _alertsHelper = alertsHelper;
        _expenseClient = expenseClient;
        // The expense service is created once from the authenticated client; SaveReceipt uses it
        // to rename receipts.
        _expenseService = _expenseClient.CreateService<IExpense>();
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;

        this.CancelCommand = new RelayCommand(GoTOBack);
        this.SaveCommand = new RelayCommand(SaveReceipt);

        // Starts with the no-records text visible and no refresh requested; UploadAttachment
        // changes both flags.
        RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    /// <summary>
    /// Being async void, callers cannot await it, so on an edit SelectedReceipt.Bytes may still be
    /// loading after this returns; every exception is caught and logged here.
    /// </summary>
    public async void InitializeData()
    {
        try
        {
            // When the dictionary lacks an "IsEditReceipt" bool, the lookup or cast throws, the
            // exception is logged, and NewReceiptNavData is left uncleared.
            if (_appUtil.NewReceiptNavData is Dictionary<string, object> parameters)
            {
                this.IsEditReceipt = (bool)parameters["IsEditReceipt"];
                this.SelectedReceipt = parameters.TryGetValue("SelectedReceipt", out var selectedReceipt) ? selectedReceipt as ReceiptImage : null;
            }

            this.ShowError = false;
            if (!IsEditReceipt)
            {
                this.Name = SelectedReceipt?.Name;
                this.PageTitle = TextHelper.GetText("NewReceipt");
            }
            else
            {
                // An edit shows the stored original name when there is one, so with OriginalName
                // "fuel.jpg" and Name "r1.jpg" the box shows "fuel.jpg".
                this.Name = !string.IsNullOrWhiteSpace(SelectedReceipt?.OriginalName) ? SelectedReceipt?.OriginalName : SelectedReceipt?.Name;
                this.PageTitle = TextHelper.GetText("EditReceipt");

                // Bytes are fetched from Original only when missing, so a receipt that already
                // carries bytes is not downloaded again.
                if (SelectedReceipt is not null && SelectedReceipt.Bytes is null)
                {
                    SelectedReceipt.Bytes = await ImageHelper.GetReceiptSourceBytes(SelectedReceipt?.Original);
                }
            }

            // Cleared so the next opening of the popup does not reuse these parameters.
            _appUtil.NewReceiptNavData = null;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }      
    }

    /// <summary>
    /// Returns true only for a success status; failure statuses show a toast, and exceptions are
    /// logged; both return false. HasReceipts is false during the call and set back to true on
    /// every path by the finally block.
    /// </summary>
    private async Task<bool> UploadAttachment(ReceiptImage receipt)
    {
        try
        {
            HasReceipts = false;
            var (response, responseModel) = await ReceiptsImageHelper.UploadReceipt(receipt, 0, _expenseClient);
            if (response.IsSuccessStatusCode)
            {
                receipt.ReceiptImageId = responseModel.ReceiptImageId;
                // When the parsed model carries no positive id, the id is read again from the
                // response body.
                if (receipt.ReceiptImageId <= 0)
                {
                    var uploadedReceipt = await ServiceHelper<ReceiptImage>.ReadResponse(response);
                    receipt.ReceiptImageId = uploadedReceipt.ReceiptImageId;
                }

                // The check is case-sensitive, so "scan.PDF" is treated as an image and gets a
                // small preview source.
                if (receipt.Name.EndsWith("pdf"))
                {
                    receipt.IsPdf = true;
                }
                else
                {
                    receipt.IsPdf = false;
                    receipt.Image = ImageHelper.GetReceiptSource(receipt, ReceiptImage.Size.Small, "");
                }
                
                // Posted to the main thread, so the date, in "MM/dd/yy" form from UTC time, may be
                // set after this method returns.
                MainThread.BeginInvokeOnMainThread(() => receipt.Date = DateTime.UtcNow.ToString("MM/dd/yy"));
                RefreshObj.IsNoRecordsTextVisible = false;
                HasReceipts = true;
                return true;
            }
            else
            {
                // After a failed upload the list is asked to refresh and the no-records text is
                // hidden.
                HasReceipts = true;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;

                _toastHelper.ShowToast(TextHelper.GetText("UploadFailed"), false, true, false);
            }            
        }
        catch (Exception ex)     
        {
            _logger.ReportException(ex);
        }
        finally
        {
            HasReceipts = true;
        }

        return false;
    }

    /// <summary>
    /// Uploads SelectedReceipt and, on success, takes the returned id and copies Name into
    /// OriginalName; returns false on a failure status or an exception.
    /// </summary>
    private async Task<bool> UploadAttachment_Edit()
    {
        try
        {
            var (response, responseModel) = await ReceiptsImageHelper.UploadReceipt(SelectedReceipt, 0, _expenseClient);
            if (response.IsSuccessStatusCode)
            {
                SelectedReceipt.ReceiptImageId = responseModel.ReceiptImageId;
                if (SelectedReceipt.ReceiptImageId <= 0)
                {
                    var uploadedReceipt = await ServiceHelper<ReceiptImage>.ReadResponse(response);
                    SelectedReceipt.ReceiptImageId = uploadedReceipt.ReceiptImageId;
                }

                SelectedReceipt.OriginalName = Name;
            }
            else
            {
                _toastHelper.ShowToast(TextHelper.GetText("UploadFailed"), false, true, false);
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            return false;
        }      
    }

    /// <summary>
    /// With popup still null the call throws, and the exception is only logged.
    /// </summary>
    private async void GoTOBack()
    {
        try
        {
            await popup.CloseAsync();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private async void SaveReceipt()
    {
        try
        {
            ShowError = false;
            // A blank name stops the save before the indicator is shown; the finally block still
            // calls HideActivityIndicator.
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                ShowError = true;
                return;
            }

            this._activityIndicator.ShowActivityIndicator();
            // Runs before both branches because each sends SelectedReceipt.Name, which this sets
            // from Name.
            SetExtensionToReciptName();

            if (IsEditReceipt)
            {
                var response = await _expenseService.EditReceipt(SelectedReceipt.ReceiptImageId.ToString(), SelectedReceipt.Name);
                // OriginalName takes the new name whatever status the rename returns.
                SelectedReceipt.OriginalName = SelectedReceipt.Name;
                if (response.IsSuccessStatusCode)
                {
                    Dictionary<string, object> navParams = new Dictionary<string, object>();
                    navParams.Add("FromEditReceipt", SelectedReceipt);
                    navParams.Add("RefreshData", true);

                    await popup.CloseAsync();
                    var navigationStacks = Application.Current.MainPage.Navigation.NavigationStack;
                    // With more than two pages on the stack and a My Receipts page on top, the
                    // edit returns there; otherwise it returns to ExpenseReceipt.
                    if (navigationStacks != null && navigationStacks.Count > 2 && navigationStacks.LastOrDefault().BindingContext is MyReceiptsViewModel)                    
                        await Shell.Current.GoToAsync("../MyReceipts", navParams);                    
                    else                    
                        await Shell.Current.GoToAsync("../ExpenseReceipt", navParams);                    
                }           
                else
                {
                    _toastHelper.ShowToast(TextHelper.GetText("UploadFailed"), false, true, false);
                }
            }
            else
            {
                // UploadAttachment logs its own exceptions and tells whether the upload succeeded;
                // the success toast and navigation follow only a success.
                if (!await UploadAttachment(SelectedReceipt))
                {
                    return;
                }

                // The id is read before navigation so the message below carries the uploaded
                // receipt's id.
                var newReceiptId = SelectedReceipt.ReceiptImageId;
                _toastHelper.ShowToast(TextHelper.GetText("ReceiptSaveSuccess"), true, true, false);

                _logger.TrackEvent("Expense:User added new receipt");

                Dictionary<string, object> navParams = new Dictionary<string, object>();
                navParams.Add("FromSaveReceipt", SelectedReceipt);
                navParams.Add("RefreshData", true);

                var navigationStacks = Application.Current.MainPage.Navigation.NavigationStack;
                // Here the page below the top is checked: when it belongs to ExpenseViewModel the
                // route goes back one level to MyReceipts, otherwise MyReceipts is pushed relative
                // to the current page.
                if (navigationStacks != null && navigationStacks.Count > 2 &&  navigationStacks[navigationStacks.Count - 2].BindingContext is ExpenseViewModel)
                    await Shell.Current.GoToAsync("../MyReceipts", navParams);                
                else
                    await Shell.Current.GoToAsync("MyReceipts", navParams);
                // My Receipts, now shown, tells the receipt was saved.
                WeakReferenceMessenger.Default.Send(new AddedReceiptMessage(newReceiptId));

                // Unlike the edit branch, the popup is closed only after navigation and the
                // message.
                await popup.CloseAsync();
            }
        }
        catch(Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            this._activityIndicator.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Takes the extension from the receipt's Name, or from OriginalName when Name is blank, and
    /// appends it to the typed name unless already present; for example Name "scan.jpg" and typed
    /// "Lunch" give "Lunch.jpg". Contains is used, not EndsWith, so "a.jpg.x" gets nothing added,
    /// and an empty extension adds nothing.
    /// </summary>
    private void SetExtensionToReciptName()
    {        
        if (SelectedReceipt is not null)
        {            
            var extension = Path.GetExtension(string.IsNullOrWhiteSpace(SelectedReceipt.Name) ? SelectedReceipt.OriginalName : SelectedReceipt.Name);
            if (!string.IsNullOrWhiteSpace(this.Name))
            {                
                if (!Name.Contains(extension))
                {
                    this.Name += extension;
                }
            }

            // The typed name is written back to the receipt even when blank.
            SelectedReceipt.Name = this.Name;            
        }
    }
}
