namespace DralaVan.Modules.CompanyEngagement.Views;

// The month header and the row loader that UpcomingCelebrations.xaml.cs names; the row is UpcomingCelebrations.CelebrationItemTemplate.cs's CelebrationItemTemplate.
public partial class UpcomingCelebrations
{
    private sealed class GroupHeaderTemplateLoader
    {
        internal UpcomingCelebrations root;

        internal object LoadDataTemplate()
        {
            var title = new Label { Margin = new Thickness(24, 12, 24, 4), Style = (Style)Application.Current.Resources["H4"] };
            title.SetBinding(Label.TextProperty, "Title");
            return new ViewCell { View = title };
        }
    }

    private sealed class ItemTemplateLoader
    {
        internal UpcomingCelebrations root;

        internal object LoadDataTemplate() => new CelebrationItemTemplate().LoadDataTemplate();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _vm.Load();
    }
}
