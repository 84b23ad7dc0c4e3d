using System.ComponentModel;
using System.Windows.Input;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// Shows a list's loading state from its RefreshObject: the no-data texts when IsNoDataFound,
    /// ErrorText with a Retry button (the page's RetryCommand) when DataRefresh (a load failed),
    /// LoadingText while IsNoRecordsTextVisible (loading). Hidden when all three are false.
    /// </summary>
    public class RetryLoadingView : ContentView
    {
        public static readonly BindableProperty RefreshObjectProperty =
            BindableProperty.Create(nameof(RefreshObject), typeof(RefreshObject), typeof(RetryLoadingView), null, propertyChanged: OnRefreshObjectChanged);
        public static readonly BindableProperty LoadingTextProperty =
            BindableProperty.Create(nameof(LoadingText), typeof(string), typeof(RetryLoadingView), null);
        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(RetryLoadingView), null);
        public static readonly BindableProperty NoDataHeaderTextProperty =
            BindableProperty.Create(nameof(NoDataHeaderText), typeof(string), typeof(RetryLoadingView), null);
        public static readonly BindableProperty NoDataTextProperty =
            BindableProperty.Create(nameof(NoDataText), typeof(string), typeof(RetryLoadingView), null);
        public static readonly BindableProperty RetryCommandProperty =
            BindableProperty.Create(nameof(RetryCommand), typeof(ICommand), typeof(RetryLoadingView), null);

        public RefreshObject RefreshObject { get => (RefreshObject)GetValue(RefreshObjectProperty); set => SetValue(RefreshObjectProperty, value); }
        public string LoadingText { get => (string)GetValue(LoadingTextProperty); set => SetValue(LoadingTextProperty, value); }
        public string ErrorText { get => (string)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }
        public string NoDataHeaderText { get => (string)GetValue(NoDataHeaderTextProperty); set => SetValue(NoDataHeaderTextProperty, value); }
        public string NoDataText { get => (string)GetValue(NoDataTextProperty); set => SetValue(NoDataTextProperty, value); }
        public ICommand RetryCommand { get => (ICommand)GetValue(RetryCommandProperty); set => SetValue(RetryCommandProperty, value); }

        readonly ActivityIndicator indicator = new() { IsRunning = true, AutomationId = "loadingIndicator" };
        readonly Label messageHeader = new() { HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold };
        readonly Label message = new() { HorizontalTextAlignment = TextAlignment.Center };
        readonly Button retryButton = new() { AutomationId = "btnRetry" };

        public RetryLoadingView()
        {
            this.SetBinding(RetryCommandProperty, "RetryCommand");
            retryButton.Text = ResourceHelper.GetText("Retry");
            retryButton.Clicked += (s, e) =>
            {
                if (RetryCommand != null && RetryCommand.CanExecute(null))
                    RetryCommand.Execute(null);
            };
            Content = new VerticalStackLayout { Spacing = 8, Padding = 16, Children = { indicator, messageHeader, message, retryButton } };
            UpdateState();
        }

        static void OnRefreshObjectChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (RetryLoadingView)bindable;
            if (oldValue is RefreshObject oldObject)
                oldObject.PropertyChanged -= view.OnRefreshObjectPropertyChanged;
            if (newValue is RefreshObject newObject)
                newObject.PropertyChanged += view.OnRefreshObjectPropertyChanged;
            view.UpdateState();
        }

        void OnRefreshObjectPropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateState();

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName is nameof(LoadingText) or nameof(ErrorText) or nameof(NoDataHeaderText) or nameof(NoDataText))
                UpdateState();
        }

        void UpdateState()
        {
            if (indicator == null) return;
            var state = RefreshObject;
            var noData = state != null && state.IsNoDataFound;
            var failed = state != null && !noData && state.DataRefresh;
            var loading = state != null && !noData && !failed && state.IsNoRecordsTextVisible;

            indicator.IsVisible = loading;
            messageHeader.Text = noData ? NoDataHeaderText : null;
            messageHeader.IsVisible = noData && !string.IsNullOrEmpty(NoDataHeaderText);
            message.Text = loading ? LoadingText : noData ? NoDataText : failed ? ErrorText : null;
            message.IsVisible = !string.IsNullOrEmpty(message.Text);
            retryButton.IsVisible = failed;
            Content.IsVisible = loading || noData || failed;
        }
    }
}
