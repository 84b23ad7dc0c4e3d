/*
 * Runs the popup's one action: the command hides the popup and navigates to the ReceiptPreview
 * route, passing along the receipt image held by the app utility. A tap lock guards the action
 * against repeated taps.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.Generic;

namespace DralaVan.Modules.Expense.ViewModels
{
	public partial class ExpenseItemModelPopupViewModel : ViewModelBase, ITapLock
    {

        private readonly IAppUtil _appUtil;

        [ObservableProperty]
        private bool _isPopupVisible;

        private ReceiptImage _receiptImage { get; set; }

        public RelayCommand CreateExpenseItemCommand { get; set; }

        public TapLockVars TapLockVars { get; set; }

        public ExpenseItemModelPopupViewModel(IAppUtil appUtil)
        {
            _appUtil = appUtil;
            CreateExpenseItemCommand = new RelayCommand(AddNewCreateExpenseItems);
            IsPopupVisible = true;
        }

        private async void AddNewCreateExpenseItems()
        {
            // If the lock is not acquired, the method returns before touching visibility or
            // navigation, so an extra tap has no effect.
            if (!this.AcquireTapLock())
            {
                return;
            }
            IsPopupVisible = false;
            // The as cast yields null when the shared image is not a ReceiptImage, and that null
            // is then passed on.
            _receiptImage = _appUtil.ReceiptImage as ReceiptImage;
            var navigationParameter = new Dictionary<string, object>
            {
                { "fromMyReceiptPopUp", _receiptImage }
            };
            await Shell.Current.GoToAsync("ReceiptPreview", navigationParameter);
        }
    }
}
