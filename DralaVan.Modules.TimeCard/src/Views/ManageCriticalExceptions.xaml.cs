/*
 * Resolves its view model from the service helper, binds it, enlarges the list's height when the
 * device check passes, and clears leftover list selection on appearing.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TimeCard.Views
{
    public partial class ManageCriticalExceptions : ContentView
    {
        private readonly ManageCriticalExceptionsViewModel _vm;
        public ManageCriticalExceptions()
        {
            InitializeComponent();
            _vm = ResolveServiceHelper.GetService<ManageCriticalExceptionsViewModel>();
            BindingContext = _vm;
            if (DeviceHandlingHelper.CollectionViewHeightCheck())
            {
                lvManageCriticalExceptions.HeightRequest = 1500;
            }
        }

        /// <summary>
        /// Nothing in this view calls this, so the host must call it; it drops a selection left
        /// from an earlier visit.
        /// </summary>
        public void PageAppearing()
        {
            if (lvManageCriticalExceptions.SelectedItem != null)
                lvManageCriticalExceptions.SelectedItem = null;
        }
    }
}
