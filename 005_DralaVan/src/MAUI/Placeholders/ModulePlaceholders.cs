namespace DralaVan.MAUI.Placeholders
{
    // Stand for AppShell.xaml's tab pages while their module is not built yet: AppShell.xaml's
    // xmlns for that module points here until the module lands, then back at the module (and the
    // class goes). Each shows only which page it holds the place of.

    public class PlaceholderPage : ContentPage
    {
        public PlaceholderPage()
        {
            Title = GetType().Name;
            Content = new Label { Text = GetType().Name + " (its module is not built yet)" };
        }
    }

    public class DashboardView : PlaceholderPage { }
    public class NavigationView : PlaceholderPage { }
}
