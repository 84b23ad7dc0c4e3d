/*
 * ContentView version of the first-image display, without the iOS resize subscription;
 * non-FeedPost contexts and posts without images leave it blank.
 */
using FFImageLoading.Maui;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Helpers;

public class MyCustomCellView : ContentView
{
    private readonly CachedImage cachedImage = new CachedImage();
    public MyCustomCellView()
    {
        Content = cachedImage;
    }
    protected override void OnBindingContextChanged()
    {
        try
        {
            base.OnBindingContextChanged();
            // Cleared before each rebinding so a reused view drops the old image.
            cachedImage.Source = null;
            if (BindingContext is not FeedPost feedPost)
            {
                return;
            }

            if (feedPost.PostImages?.Count > 0)
            {
                cachedImage.Source = feedPost.PostImages?.FirstOrDefault()?.DownloadUrl;
            }
        }
        catch (Exception)
        {

        }
    }

}
