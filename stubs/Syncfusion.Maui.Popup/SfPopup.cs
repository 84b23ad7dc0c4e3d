// Stand-in for Syncfusion's SfPopup: setting IsOpen raises Opened and shows Content as a modal
// page over the current page; clearing it closes that page and raises Closed.
namespace Syncfusion.Maui.Popup
{
    [ContentProperty(nameof(Content))]
    public class SfPopup : View
    {
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPopup), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfPopup)b).OnIsOpenChanged((bool)n));
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfPopup), null,
            propertyChanged: (b, o, n) => ((SfPopup)b).ShowContent());

        ContentPage _host;

        public SfPopup() => IsVisible = false;

        public event EventHandler Opened;
        public event EventHandler Closed;

        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        async void OnIsOpenChanged(bool isOpen)
        {
            var navigation = Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;
            if (isOpen)
            {
                _host = new ContentPage { BackgroundColor = Color.FromRgba(0, 0, 0, 0.4), BindingContext = BindingContext };
                Opened?.Invoke(this, EventArgs.Empty);
                ShowContent();
                if (navigation != null) await navigation.PushModalAsync(_host, false);
            }
            else if (_host != null)
            {
                var host = _host;
                _host = null;
                if (host.Navigation.ModalStack.Contains(host)) await host.Navigation.PopModalAsync(false);
                host.Content = null;
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }

        void ShowContent()
        {
            if (_host != null) _host.Content = Content;
        }
    }
}
