/*
 * Drives a popup about the paperless cutoff date, whose state comes from a boolean passed through
 * navigation under "IsCutoffMissed". The missed-cutoff content starts visible. When the flag is
 * false, the learn-more step runs at once and hides it. Two of the close commands navigate back,
 * and the learn-more command only changes visibility. Closing the missed popup and learn-more both
 * go through the tap lock, while closing the detail popup does not.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class PaperlessCutoffMissedPopupViewModel : ViewModelBase, ITapLock, IQueryAttributable
    {
        private readonly ILogger _logger;

        [ObservableProperty]
        public bool _iscutoffMissed;

        [ObservableProperty]
        public string _cutoffMissedBannerContent;

        public ICommand CloseCutoffMissedPopupCommand { get; set; }

        public ICommand CloseCutoffDatePopupCommand { get; set; }

        public ICommand LearnMoreCutoffDateCommand { get; set; }

        [ObservableProperty]
        public bool _isCutoffMissedPopupVisible = true;


        public PaperlessCutoffMissedPopupViewModel(ILogger logger)
        {
            _logger = logger;
            CloseCutoffMissedPopupCommand = new RelayCommand(CloseCutoffDateMissedPopup);
            LearnMoreCutoffDateCommand = new RelayCommand(LearnMoreCutoffDate);
            CloseCutoffDatePopupCommand = new RelayCommand(CloseCutoffDetailPopup);
        }

        public TapLockVars TapLockVars { get; set; }

        private async void CloseCutoffDateMissedPopup()
        {
            // A tap that cannot acquire the lock is ignored, so rapid repeat taps do not cause
            // more than one back navigation.
            if (!this.AcquireTapLock())
            {
                return;
            }

            await GoBack();

        }

        /// <summary>
        /// This close path skips the tap lock and always navigates back.
        /// </summary>
        private async void CloseCutoffDetailPopup()
        {
            await GoBack();

        }

        private void LearnMoreCutoffDate()
        {
            if (!this.AcquireTapLock())
            {
                return;
            }
            // Only the visibility flag changes here; the popup stays on the navigation stack.
            IsCutoffMissedPopupVisible = false;
            
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            try
            {
                // A missing key or a non-boolean value throws; the catch logs it, and the flag and
                // visibility keep their defaults.
                IscutoffMissed = (bool)query["IsCutoffMissed"];
                if (IscutoffMissed == false) 
                {
                    // This call also needs the tap lock, so if the lock is not available the
                    // missed content stays visible.
                    LearnMoreCutoffDate();
                }
            }

            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }

        }

    }
}
