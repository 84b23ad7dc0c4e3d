/*
 * List cell for iOS and other platforms that shows a FeedPost's first image with FFImageLoading's
 * CachedImage. On iOS it re-measures itself whenever a ResizeEngageListItemMessage is sent. The
 * messenger holds the cell weakly, so this subscription does not keep the cell alive.
 */
using CommunityToolkit.Mvvm.Messaging;
using FFImageLoading.Maui;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Helpers;
public class MyCustomCell : ViewCell
{
    private readonly CachedImage cachedImage;
    public MyCustomCell()
    {
        cachedImage = new CachedImage();
        View = cachedImage;

        if (DeviceInfo.Current.Platform == DevicePlatform.iOS && !WeakReferenceMessenger.Default.IsRegistered<ResizeEngageListItemMessage>(this))
        {
            WeakReferenceMessenger.Default.Register<ResizeEngageListItemMessage>(this, (reg, mes) =>
            {
                ForceUpdateSize();
            });
        }
    }
    protected override void OnBindingContextChanged()
    {
        try
        {
            base.OnBindingContextChanged();
            // Cleared first so a reused cell never shows the previous post's image while
            // rebinding, or when the new post has none.
            cachedImage.Source = null;
            if (BindingContext is not FeedPost feedPost)
            {
                return;
            }

            if (feedPost.PostImages is { Count: > 0 })
            {
                // A null first image entry leaves the source null.
                cachedImage.Source = feedPost.PostImages[0]?.DownloadUrl;
            }
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
    }
}
