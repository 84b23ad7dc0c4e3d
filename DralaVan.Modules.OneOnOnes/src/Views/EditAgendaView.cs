/*
 * Binds the page to the view model passed to its constructor, asks that view model to reload each
 * time the page is navigated to unless its flag says otherwise, and sends a tracking event through
 * the view model's logger when the page disappears or is navigated away from.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views
{
    [XamlFilePath("Views/EditAgendaView.xaml")]
    public partial class EditAgendaView : ContentPage
    {
        private EditAgendaViewModel _vm;

        public EditAgendaView(EditAgendaViewModel vm)
        {
            InitializeComponent();
            BindingContext = vm;
            _vm = vm;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            LogEvent();
        }

        protected override void OnNavigatingFrom(NavigatingFromEventArgs args)
        {
            base.OnNavigatingFrom(args);
            LogEvent();
        }

        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);
            // When the view model sets this flag, arriving here skips the reload, so its current
            // data stays as it is.
            if (!_vm.DoNotRefreshOnBackNavigation)
            {
                await _vm.OnNavigatedTo();
            }
        }

        private void LogEvent()
        {
            // The disappearing and navigating-from hooks both call this method.
            _vm._logger.TrackEvent("Talent - User left 1-on-1 edit agenda");
        }
    }
}
