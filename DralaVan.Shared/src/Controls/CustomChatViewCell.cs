/*
 * Chat list cell that, on each binding context change, shows a channel's photo in its profileImage
 * child and hides that image when the URL is empty.
 */
using System;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Models.Chat;

namespace DralaVan.Shared.Controls;

public class CustomChatViewCell : ViewCell
{
    private CachedImage _cachedImage;

    protected override void OnBindingContextChanged()
    {
        if (_cachedImage == null)
        {
            _cachedImage = this.FindByName<CachedImage>("profileImage");
            if (_cachedImage == null)
            {
                return;
            }
        }

        // Cleared first so a context that is not a Channel shows no earlier photo.
        _cachedImage.Source = null;

        if (BindingContext is not Channel channel) return;

        _cachedImage.Source = channel.PhotoUrl;
        _cachedImage.IsVisible = !String.IsNullOrEmpty(channel.PhotoUrl);

        base.OnBindingContextChanged();
    }
}
