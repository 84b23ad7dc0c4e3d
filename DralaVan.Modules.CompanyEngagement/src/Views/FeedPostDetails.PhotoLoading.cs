using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

// What the photo setters of FeedPostDetails.xaml.cs use: the page's view model and the photo
// loader; the setters run each time the page shows its post.
public partial class FeedPostDetails
{
    FeedPostDetailsViewModel ViewModel => BindingContext as FeedPostDetailsViewModel;

    static void SetPhotoFromUrl(Image image, string url) => image.Source = ImageSource.FromUri(new Uri(url));

    protected override void OnAppearing()
    {
        base.OnAppearing();
        SetByUserPhoto();
        SetRecognitionAwardedToPhoto();
        SetRecognitionBadgePhoto();
    }
}
