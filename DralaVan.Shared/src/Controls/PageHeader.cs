using System.Windows.Input;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// The header of a page: a back arrow (HasBackButton "true"), the title and an optional icon.
    /// IconName "search" opens a search field whose text changes go to the page's
    /// SearchTextChangedCommand (its clear button to ClearSearchTappedCommand); any other icon runs
    /// the page's ToolBarActionCommand. The back arrow runs the page's GoBackCommand, else goes back.
    /// </summary>
    public class PageHeader : ContentView
    {
        public static readonly BindableProperty PageTitleProperty =
            BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(PageHeader), null);
        public static readonly BindableProperty HasBackButtonProperty =
            BindableProperty.Create(nameof(HasBackButton), typeof(string), typeof(PageHeader), "false");
        public static readonly BindableProperty IconNameProperty =
            BindableProperty.Create(nameof(IconName), typeof(string), typeof(PageHeader), null);
        public static readonly BindableProperty PlaceholderTextProperty =
            BindableProperty.Create(nameof(PlaceholderText), typeof(string), typeof(PageHeader), null);

        static readonly BindableProperty BackCommandProperty =
            BindableProperty.Create("BackCommand", typeof(ICommand), typeof(PageHeader));
        static readonly BindableProperty SearchTextChangedCommandProperty =
            BindableProperty.Create("SearchTextChangedCommand", typeof(ICommand), typeof(PageHeader));
        static readonly BindableProperty ClearSearchCommandProperty =
            BindableProperty.Create("ClearSearchCommand", typeof(ICommand), typeof(PageHeader));
        static readonly BindableProperty ToolBarActionCommandProperty =
            BindableProperty.Create("ToolBarActionCommand", typeof(ICommand), typeof(PageHeader));

        public string PageTitle { get => (string)GetValue(PageTitleProperty); set => SetValue(PageTitleProperty, value); }
        public string HasBackButton { get => (string)GetValue(HasBackButtonProperty); set => SetValue(HasBackButtonProperty, value); }
        public string IconName { get => (string)GetValue(IconNameProperty); set => SetValue(IconNameProperty, value); }
        public string PlaceholderText { get => (string)GetValue(PlaceholderTextProperty); set => SetValue(PlaceholderTextProperty, value); }

        readonly Label titleLabel;
        readonly Button backButton;
        readonly Button iconButton;
        readonly Entry searchEntry;
        readonly Button clearButton;
        readonly Grid searchRow;

        public PageHeader()
        {
            this.SetBinding(BackCommandProperty, "GoBackCommand");
            this.SetBinding(SearchTextChangedCommandProperty, "SearchTextChangedCommand");
            this.SetBinding(ClearSearchCommandProperty, "ClearSearchTappedCommand");
            this.SetBinding(ToolBarActionCommandProperty, "ToolBarActionCommand");

            backButton = new Button { Text = "<", AutomationId = "btnBack", IsVisible = false, WidthRequest = 48 };
            backButton.Clicked += async (s, e) =>
            {
                var command = (ICommand)GetValue(BackCommandProperty);
                if (command != null && command.CanExecute(null))
                    command.Execute(null);
                else if (Shell.Current != null)
                    await Shell.Current.GoToAsync("..");
            };

            titleLabel = new Label { AutomationId = "pageTitle", HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.TailTruncation };
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(PageTitle), source: this));

            iconButton = new Button { AutomationId = "SearchIcon", IsVisible = false, WidthRequest = 48 };
            iconButton.Clicked += (s, e) =>
            {
                if (IsSearch)
                {
                    searchRow.IsVisible = !searchRow.IsVisible;
                    if (searchRow.IsVisible)
                        searchEntry.Focus();
                }
                else
                {
                    var command = (ICommand)GetValue(ToolBarActionCommandProperty);
                    if (command != null && command.CanExecute(null))
                        command.Execute(null);
                }
            };

            searchEntry = new Entry { AutomationId = "searchEntry" };
            searchEntry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(PlaceholderText), source: this));
            searchEntry.TextChanged += (s, e) =>
            {
                var command = (ICommand)GetValue(SearchTextChangedCommandProperty);
                if (command != null && command.CanExecute(e))
                    command.Execute(e);
            };
            clearButton = new Button { Text = "x", AutomationId = "clearSearch", WidthRequest = 48 };
            clearButton.Clicked += (s, e) =>
            {
                searchEntry.Text = string.Empty;
                var command = (ICommand)GetValue(ClearSearchCommandProperty);
                if (command != null && command.CanExecute(null))
                    command.Execute(null);
            };
            searchRow = new Grid { IsVisible = false, ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
            searchRow.Add(searchEntry, 0);
            searchRow.Add(clearButton, 1);

            var headerRow = new Grid
            {
                HeightRequest = 48,
                ColumnDefinitions = { new ColumnDefinition(48), new ColumnDefinition(GridLength.Star), new ColumnDefinition(48) }
            };
            headerRow.Add(backButton, 0);
            headerRow.Add(titleLabel, 1);
            headerRow.Add(iconButton, 2);

            Content = new VerticalStackLayout { Spacing = 0, Children = { headerRow, searchRow } };
        }

        bool IsSearch => IconName != null && IconName.StartsWith("search", StringComparison.OrdinalIgnoreCase);

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(HasBackButton))
                backButton.IsVisible = string.Equals(HasBackButton, "true", StringComparison.OrdinalIgnoreCase);
            else if (propertyName == nameof(IconName))
            {
                iconButton.IsVisible = !string.IsNullOrEmpty(IconName);
                iconButton.Text = IsSearch ? ResourceHelper.GetText("Search") : IconName;
            }
        }
    }
}
