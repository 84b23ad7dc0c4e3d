/*
 * Shows one receipt image handed in through navigation and offers actions on it through an action
 * sheet. Initialize reads the "SelectedReceipt" parameter and fills the large image source, name
 * and date that the page binds to. ViewReceiptCommand runs ActionMethods, which asks for a choice
 * in a platform-specific layout. For a delete, it asks for confirmation, then unlinks the receipt
 * for the selected client and shows a toast if the service does not answer OK.
 */
using Prism.Navigation;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Plugin.Media.Abstractions;

namespace DralaVan.Modules.Expense.ViewModels
{
    public class ReceiptsViewModel : ViewModelBase
    {
        INavigationService _navigationService;
        IAppUtil _appUtil;
        ILogger _logger;
        IActivityIndicator _activityIndicator;
        IAlertsHelper _alertsHelper;
        IToast _toastHelper;       
        private readonly IAuthenticatedApimClient _expenseClient;
        /// <summary>
        /// Injected service; the delete path instead creates a fresh proxy from _expenseClient.
        /// </summary>
        IExpense _expenseService;

        public DelegateCommand ViewReceiptCommand { get; set; }
        private ReceiptImage _selectedReceipt;

        public ReceiptImage SelectedReceipt
        {
            get { return _selectedReceipt; }
            set { SetProperty(ref _selectedReceipt, value); }
        }

        private MediaFile _cameraimage;
        public MediaFile Cameraimage
        {
            get { return _cameraimage; }
            set { SetProperty(ref _cameraimage, value); }
        }

        private ImageSource _selectedReceiptImage;
        public ImageSource SelectedReceiptImage
        {
            get => _selectedReceiptImage;
            set => SetProperty(ref _selectedReceiptImage, value);
        }

        private string _selectedReceiptName;
        public string SelectedReceiptName
        {
            get => _selectedReceiptName;
            set => SetProperty(ref _selectedReceiptName, value);
        }
        private string _date;
        public string Date
        {
            get { return _date; }
            set { SetProperty(ref _date, value); }
        }

        public ReceiptsViewModel(
            INavigationService navigationService,
            IToast toastHelper,
            IExpense expenseService,
            IAuthenticatedApimClient expenseClient,
            IAppUtil appUtil,
            ILogger logger,
            IAlertsHelper alertsHelper) : base(navigationService)
        {
            _navigationService = navigationService;
            _logger = logger;
            _appUtil = appUtil;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _expenseService = expenseService;
            _expenseClient = expenseClient;
            ViewReceiptCommand = new DelegateCommand(ActionMethods);
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            try
            {               
                // If the key is missing or its value is null, every receipt property stays unset,
                // so the page has no image, name or date.
                if (parameters.ContainsKey("SelectedReceipt"))
				{                  
                    var receipt = parameters.GetValue<ReceiptImage>("SelectedReceipt");

                    if (receipt != null)
					{                      
                        SelectedReceipt = receipt;
                        // Uses the Large variant of the receipt image through ImageHelper.
                        SelectedReceiptImage = ImageHelper.GetReceiptSource(receipt, ReceiptImage.Size.Large);
                        SelectedReceiptName = receipt.OriginalName;
                        Date = receipt.ReceiptDate;
                    }                        
				}                
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async void ActionMethods()
        {
            try
            {
                string action;
                // On Android both choices are plain buttons; on other platforms "Delete Receipt"
                // is passed as the destruction button, which Xamarin.Forms shows with distinct
                // styling.
                if (Device.RuntimePlatform == "Android")
                {

                    string[] actions = {
                                    "Edit Receipt",
                                    "Delete Receipt",
                                 };
                    action = await Application.Current.MainPage.DisplayActionSheet(null, "Cancel", null, actions);
                }
                else
                {
                    action = await Application.Current.MainPage.DisplayActionSheet(null, "Cancel", "Delete Receipt", new string[] { "Edit Receipt" });
                }

                // DisplayActionSheet returns the cancel text when Cancel is tapped; dismissing the
                // sheet another way can return null, which matches no branch below and simply ends
                // the method.
                if (action == "Cancel")
                    return;

                if (action == "Delete Receipt")
                {
                    string alertTitle = "Delete Receipt";
                    // string.Format with a single argument returns the looked-up text unchanged.
                    string alertMsg = string.Format(TextHelper.GetText("MessageAlertWithdrawReport"));
                    string alertOKBtn = TextHelper.GetText("Delete");
                    string alertCancelBtn = TextHelper.GetText("Cancel");

                    // True only when the user taps the Delete button.
                    bool isDelete = await _alertsHelper.DisplayAlertAsync(alertTitle, alertMsg, alertOKBtn, alertCancelBtn);

                    if (isDelete)
                    {
                        // The first argument is passed as 0. SelectedReceipt is null if Initialize
                        // found no receipt, and the resulting exception is caught and logged
                        // below.
                        var response = await _expenseClient.CreateService<IExpense>()
                            .UnLinkReceipt(0, _appUtil.SelectedClient.ClientId, SelectedReceipt.ReceiptImageId);
                    
                        // Only a non-OK status gives feedback here; on OK the method ends and the
                        // page is left as it is.
                        if (response.StatusCode != HttpStatusCode.OK)
					    {
                            _toastHelper.ShowToast(TextHelper.GetText("UnknownError"));
                            return;
					    }                                          
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the action sheet, the alert or the service call end up here and
                // are only logged.
                _logger.ReportException(ex);
            }
        }
    }


}
