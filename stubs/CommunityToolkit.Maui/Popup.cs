// Stand-in for CommunityToolkit.Maui's Popup: the popup's content is shown as a modal page over
// the current page, and Close/CloseAsync dismiss it and hand the result to ShowPopupAsync.
namespace CommunityToolkit.Maui.Views
{
    public class Popup : ContentView
    {
        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));

        public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty =
            BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

        TaskCompletionSource<object> _result;
        ContentPage _host;

        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public bool CanBeDismissedByTappingOutsideOfPopup
        {
            get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
            set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
        }

        public void Close(object result = null) => _ = CloseAsync(result);

        public async Task CloseAsync(object result = null, CancellationToken token = default)
        {
            var host = _host;
            var tcs = _result;
            _host = null;
            _result = null;
            if (host != null && host.Navigation.ModalStack.Contains(host))
            {
                // Pages the app opened while the popup was up stay open (the toolkit's popup lies
                // over the window, outside navigation): only the popup's page goes.
                var navigation = host.Window?.Page?.Navigation ?? host.Navigation;
                var above = navigation.ModalStack.SkipWhile(p => p != host).Skip(1).ToList();
                foreach (var _ in above)
                    await navigation.PopModalAsync(false);
                await navigation.PopModalAsync(false);
                foreach (var page in above)
                    await navigation.PushModalAsync(page, false);
            }
            (host?.Content as Grid)?.Children.Remove(this);
            tcs?.TrySetResult(result);
        }

        internal bool IsShown => _host != null;

        internal Task<object> Show(INavigation navigation)
        {
            _result = new TaskCompletionSource<object>();
            if (Size.Width > 0) WidthRequest = Size.Width;
            if (Size.Height > 0) HeightRequest = Size.Height;
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;
            var overlay = new Grid { Children = { this } };
            if (CanBeDismissedByTappingOutsideOfPopup)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => Close();
                overlay.GestureRecognizers.Add(tap);
            }
            _host = new ContentPage
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.4),
                Content = overlay
            };
            var tcs = _result;
            _ = navigation.PushModalAsync(_host, false);
            return tcs.Task;
        }
    }

    public static class PopupExtensions
    {
        public static void ShowPopup(this Page page, Popup popup) => _ = popup.Show(page.Navigation);

        public static Task<object> ShowPopupAsync(this Page page, Popup popup, CancellationToken token = default) =>
            popup.Show(page.Navigation);
    }
}
