namespace DralaVan.Modules.Dashboard.Views
{
    public partial class ManagerDashboard
    {
        /// <summary>
        /// One search result (a team member) as ManagerDashboard.xaml's row has it: name and
        /// employee line; a tap hands the member to SearchResultsListItemTappedCommand.
        /// </summary>
        private ViewCell CreateSearchResultCell()
        {
            var row = new StackLayout { Padding = new Thickness(24, 18), Spacing = 2, AutomationId = "slSuggestionName" };
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SearchResultsListItemTappedCommand", source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            row.GestureRecognizers.Add(tap);
            var name = new Label { Style = (Style)FindResource("H4") };
            name.SetBinding(Label.TextProperty, "NameFormatted");
            var info = new Label { Style = (Style)FindResource("Body_Regular") };
            info.SetBinding(Label.TextProperty, "FormatedEEInfo");
            row.Children.Add(name);
            row.Children.Add(info);
            return new ViewCell { View = row };
        }
    }
}
