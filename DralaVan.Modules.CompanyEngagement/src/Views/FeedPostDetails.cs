/*
 * Part of a page class, holding one delegate field that turns a post comment into a pair of that
 * comment and an enabled flag.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Services;
using DralaVan.Shared.Views;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class FeedPostDetails : ContentPage
{
   /// <summary>
   /// The flag is always true whatever the comment holds, so any comment c maps to (c, true).
   /// </summary>
   Func<PostComment, (PostComment comment, bool enabled)> toEnabledComment
      = comment => (comment, true);
}
