/*
 * Extends the CompanyEngagement page with a nested helper that pairs a feed post with a caption
 * flag set to true.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Data.ApiClients;
using DralaVan.Shared.Data.ApiClients.CompanyEngagement;
using DralaVan.Shared.Data.Services.CompanyEngagement;
using DralaVan.Shared.Data.Services.ScreenBlockerService;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CompanyEngagement : ContentPage
{
    /// <summary>
    /// Its members are private, so only code inside this nested class can call them.
    /// </summary>
    private sealed class PostCaptionProjections
    {
        private static (Shared.Models.CompanyEngagement.FeedPost Post, bool ShowCaption) ToCaptionedPost(Shared.Models.CompanyEngagement.FeedPost post)
        {
            return (Post: post, ShowCaption: true);
        }

        /// <summary>
        /// Gives the same tuple as ToCaptionedPost, with no check on the post.
        /// </summary>
        private static (Shared.Models.CompanyEngagement.FeedPost Post, bool ShowCaption) ToCaptionedEntry(Shared.Models.CompanyEngagement.FeedPost post)
        {
            return (Post: post, ShowCaption: true);
        }
    }
}
