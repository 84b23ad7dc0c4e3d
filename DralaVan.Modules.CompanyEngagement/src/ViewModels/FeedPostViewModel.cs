/*
 * Drives the posts of the engagement feed: it answers taps from the feed UI, opens post detail and
 * edit pages through Shell navigation, and calls the engagement service through the authenticated
 * API client to report, delete and react to posts. Most of these paths first ask the app utility
 * for a valid session and show the login page instead when there is none. Posts are changed in
 * place (reaction counts, visibility flags, text), so views bound to those same objects pick up
 * the changes. PopulatePostsDataModel prepares a freshly loaded list, and SetReactionVisibility
 * recomputes a post's reaction summary after each change. A delete also rewrites the feed cache on
 * the app utility and sends messenger notices so other screens refresh.
 */
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using System.Text.RegularExpressions;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using Refit;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace DralaVan.Modules.CompanyEngagement.ViewModels
{
    /// <summary>
    /// Implements ITapLock by exposing TapLockVars; SelectedPostChanged returns early whenever
    /// AcquireTapLock reports false.
    /// </summary>
    public class FeedPostViewModel : IFeedPostViewModel, ITapLock
    {
        /// <summary>
        /// Handed to the document helper when an attachment is downloaded in DownloadDocument.
        /// </summary>
        public ServiceClients ServiceClient
        {
            get => _serviceClient;
        }

        #region Services 
        readonly IAuthenticatedApimClient _authenticatedApimClient;
        IAppUtil _appUtil { get; }
        ILogger _logger { get; }
        ITapLock _tapLock { get; set; }
        IActivityIndicator _activityIndicator { get; }
        IDocumentHelper _documentHelper { get; }
        IShare _share { get; }
        IAlertsHelper _alertsHelper { get; }
        IAppConfiguration _appConfig { get; }
        IAppSettings _appSettings { get; }
        IToast _toastHelper { get; }
        ServiceClients _serviceClient;
        #endregion

        #region Constructor  
        /// <summary>
        /// Only stores the injected services; no service is called while the object is being built.
        /// </summary>
        public FeedPostViewModel(IAuthenticatedApimClient authenticatedApimClient
            , IAppUtil appUtil
            , ILogger logger
            , IActivityIndicator activityIndicator
            , IDocumentHelper documentHelper
            , IShare share
            , IAlertsHelper alertsHelper, 
            IAppConfiguration appConfiguration,
            IToast toast)
        {
            _authenticatedApimClient = authenticatedApimClient;
            _appUtil = appUtil;
            _logger = logger;
            _activityIndicator = activityIndicator;
            _documentHelper = documentHelper;
            _share = share;
            _alertsHelper = alertsHelper;
            _appConfig = appConfiguration;
            _toastHelper = toast;

        }
        #endregion

        #region Commands  

        /// <summary>
        /// A new command object is built each time the property is read. It only sets
        /// IsFormattedPostTextVisible to false on the tapped post; what the view shows instead is
        /// decided by its bindings.
        /// </summary>
        public ICommand SeeMoreTapped
        {
            get
            {
                return new RelayCommand<FeedPost>(feed => { feed.IsFormattedPostTextVisible = false; });
            }
        }

        /// <summary>
        /// The parameter is typed object because it comes from a selection binding, and it is cast
        /// to FeedPost, so any other type throws. The tap lock is taken before the null check, so a
        /// null selection still goes through AcquireTapLock. The reaction picker is closed before
        /// navigating, so it is not open when the user comes back.
        /// </summary>
        public Command<object> SelectedPostChanged { get => new Command<object>(async (obj) =>
        {
            if (!this.AcquireTapLock()) { return; }
            if (obj == null)
            {
                return;
            }

            ((FeedPost)obj).IsReactionSelectionVisible = false;
            await NavigateToPostDetails((FeedPost)obj);
        }); }

        // The post whose reaction choice is open (one at a time): the picked reaction goes to it.
        FeedPost _reactingPost;

        /// <summary>
        /// Keeps at most one picker open: opening post B closes A's picker first. Tapping the same
        /// post twice toggles its picker closed, but _reactingPost keeps pointing at it. So a
        /// reaction picked later still goes to the last post that was tapped.
        /// </summary>
        public ICommand ReactionTapped => new RelayCommand<FeedPost>(feed =>
        {
            if (_reactingPost != null && _reactingPost != feed)
                _reactingPost.IsReactionSelectionVisible = false;
            feed.IsReactionSelectionVisible = !feed.IsReactionSelectionVisible;
            _reactingPost = feed;
        });

        /// <summary>
        /// Always sends IsActive = true, so this path only adds or changes a reaction and never
        /// removes one. The target is whichever post ReactionTapped last recorded.
        /// </summary>
        public ICommand ReactionSelected => new AsyncRelayCommand<AllowedReactionType>(reaction =>
            ReactPost(_reactingPost, new PostReactionReqModel { ReactionTypeId = reaction.Id, IsActive = true }));
        #endregion

        #region ITapLock
        /// <summary>
        /// Holds the state that AcquireTapLock works on for this view model.
        /// </summary>
        public TapLockVars TapLockVars { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Builds an action sheet from the user's role on the post, then runs the chosen action.
        /// Report and delete call the server and change the post or the passed collection. Edit
        /// only navigates. Any exception escaping the inner handlers lands in the outer catch,
        /// which hides the indicator, shows a generic error and reports the exception.
        /// </summary>
        public async Task PostOptions(FeedPost post, ObservableCollection<FeedPost> FeedPost, bool isArchived = false)
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            try
            {

                // IsAdmin is refreshed from the current authorized access each time the sheet
                // opens, so the offered actions follow the user's present rights rather than those
                // read when the list was loaded.
                post.IsAdmin = _appUtil.AuthorizedAccess.HasEditEngageFeeds;

                string action = "";
                string[] validActions = null;
                // Action sets by role: neither admin nor creator, and not company news, gets
                // Report. Admin and creator gets Delete on news, or Edit and Delete otherwise.
                // Admin but not creator gets Delete on news, or Report and Delete otherwise. A
                // non-admin creator gets Edit and Delete. A non-admin who is not the creator of a
                // company news post matches no branch, so validActions stays null.
                if (!post.IsAdmin && !post.IsPostCreator && !post.IsCompanyNews)
                {
                       validActions = new[]
                           {
                             TextHelper.GetText("ReportPost"),


                        };
                }
                else
                {
                    if (post.IsAdmin) {
                        if (post.IsPostCreator)
                        {
                            if (post.IsCompanyNews)
                            {
                                validActions = new[]
                                {
                                     TextHelper.GetText("DeletePost"),


                                };
                            }
                            else {
                                validActions = new[]
                                {
                                    TextHelper.GetText("EditPost"),
                                    TextHelper.GetText("DeletePost"),
                                };
                            }
                        }
                        else {
                            if (post.IsCompanyNews)
                            {
                                validActions = new[]
                                {
                                    TextHelper.GetText("DeletePost"),


                                };
                            }
                            else {
                                validActions = new[]
                                {
                                     TextHelper.GetText("ReportPost"),
                                     TextHelper.GetText("DeletePost"),


                                };
                            }
                        }                      
                    }
                    else
                     if (post.IsPostCreator) {
                        validActions = new[]
                            {
                                TextHelper.GetText("EditPost"),
                                TextHelper.GetText("DeletePost"),
                            };
                    }
                }

                // The returned text is matched against the same localized strings used to build
                // the buttons. Any result that equals none of them, for example the sheet being
                // dismissed, falls past every branch and the method ends.
                action = await Application.Current.MainPage.DisplayActionSheet(null,DralaVan.Shared.Helpers.ResourceHelper.GetText("Cancel"),null,validActions);

                if (action == TextHelper.GetText("Cancel"))
                {
                    return;
                }
                else if (action == TextHelper.GetText("ReportPost"))
                {
                    try
                    {
                        // The session is checked again after the sheet closes, so a session that
                        // has lapsed by then still leads to the login page before the server call.
                        if (!await _appUtil.HasValidSession())
                        {
                            await _appUtil.ShowLoginPage();
                            return;
                        }

                        // A post the user has already flagged only gets an informational alert,
                        // and no request is sent.
                        if (post.IsFlaggedByUser)
                        {
                            _activityIndicator.HideActivityIndicator();
                            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("PostReported"), TextHelper.GetText("PostReportedMessage"), TextHelper.GetText("Ok"));
                        }
                        else
                        {
                            var report = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("ReportPost") + "?", TextHelper.GetText("WarningReport"), DralaVan.Shared.Helpers.ResourceHelper.GetText("Report"), DralaVan.Shared.Helpers.ResourceHelper.GetText("Cancel"));
                            if (report)
                            {
                                // The report is scoped to the currently selected client and
                                // identifies the post by PostId.
                                var flagResponse = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().ReportPost(_appUtil.SelectedClient.ClientId, post.PostId);

                                if (flagResponse.IsSuccessStatusCode == true)
                                {
                                    _activityIndicator.HideActivityIndicator();
                                    _toastHelper.ShowToast(TextHelper.GetText("PostReported"), true);

                                    // The group check comes first, so a group post is always
                                    // logged as a group report whatever its PostTypeId. Other
                                    // posts are told apart by type ids 4 and 5.
                                    if (_appUtil.GroupSelected)
                                    {
                                        _logger.TrackEvent("Engage - User reported a group post");
                                    }
                                    else if (post.PostTypeId == 4)
                                    {
                                        _logger.TrackEvent("Engage - User Reported an Employee's Anniversary Celebration Post");

                                    }
                                    else if (post.PostTypeId == 5)
                                    {
                                        _logger.TrackEvent("Engage - User Reported an Employee's Birthday Celebration Post");

                                    }
                                    else
                                    {
                                        _logger.TrackEvent("Engage - User reported a post");
                                    }
                                    // Set only after a successful response, so choosing Report
                                    // again on this post shows the already-reported alert instead
                                    // of sending a second request.
                                    post.IsFlaggedByUser = true;
                                }

                                else
                                {
                                    _activityIndicator.HideActivityIndicator();
                                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                                }
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        _activityIndicator.HideActivityIndicator();
                        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                        _logger?.ReportException(e);
                    }
                }
                else if (action == TextHelper.GetText("EditPost"))
                {

                    // The keys here must match the query parameters the edit page reads. The
                    // archived flag passed by the caller travels as "ArchivedGroup", and "IsEdit"
                    // opens the page in edit mode.
                    var navigationParam = new Dictionary<string, object>
                    {
                        { "ArchivedGroup", isArchived },
                        {"PostData",post },
                        { "IsEdit", true }
                    };
                    await Shell.Current.GoToAsync(nameof(CreateEditFeedPost), navigationParam);
                }
                else if (action == TextHelper.GetText("DeletePost"))
                {
                    var deletePost = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DeletePost") + "?", TextHelper.GetText("WarningDelete"), DralaVan.Shared.Helpers.ResourceHelper.GetText("Delete"), DralaVan.Shared.Helpers.ResourceHelper.GetText("Cancel"));

                    // Nothing happens unless the confirmation alert returns true.
                    if (deletePost)
                    {
                        try
                        {
                            if (!await _appUtil.HasValidSession())
                            {
                                await _appUtil.ShowLoginPage();
                                return;
                            }

                            var deletePostResponse = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().DeletePost(_appUtil.SelectedClient.ClientId, post.PostId);

                            if (deletePostResponse.IsSuccessStatusCode == true)
                            {
                                _activityIndicator.HideActivityIndicator();
                                // The post is removed from the caller's bound collection, and then
                                // the shared cache is replaced with a snapshot of what remains.
                                // For example, deleting one of 10 posts stores Counts = 9 together
                                // with those 9 posts.
                                FeedPost.Remove(post);
                                _appUtil.FeedPosts = new FeedPosts
                                {
                                    Counts = FeedPost.Count,
                                    Posts = FeedPost.ToList()
                                };

                                _toastHelper.ShowToast(TextHelper.GetText("PostDeleted"), true);

                                if (_appUtil.GroupSelected)
                                {
                                    _logger.TrackEvent("Engage - Admin deleted a group post");
                                }
                                else
                                {
                                    _logger.TrackEvent("Engage - User deleted a post");
                                }

                                // Tells listeners to refresh their post counts after the cache has
                                // been updated.
                                WeakReferenceMessenger.Default.Send(new LoadEngageDataMessage("UpdateFeedPostsCount"));

                                // The id is stored before the message is sent so receivers can
                                // read it when the message arrives. It is sent for every
                                // successful delete, not only for celebration posts.
                                _appUtil.DeletedCelebrationPostId = post.PostId;
                                WeakReferenceMessenger.Default.Send(new EngageCelebrationPostDeleted("CelebrationPostDeleted"));

                                // The empty-feed notice goes out only when this delete removed the
                                // last post in the collection.
                                if (FeedPost.Count == 0)
                                {
                                    WeakReferenceMessenger.Default.Send(new EmptyFeedStateMessage("EmptyFeed"));
                                }

                            }

                            else
                            {
                                _activityIndicator.HideActivityIndicator();
                                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                            }
                        }
                        catch (Exception e)
                        {
                            _activityIndicator.HideActivityIndicator();
                            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                            _logger?.ReportException(e);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                _logger?.ReportException(ex);
            }

        }

        /// <summary>
        /// Sends the reaction request, and on success updates the post's local counts instead of
        /// reloading it. Example of a change: the user had type 1 (count 3) and picks type 2, which
        /// has no entry. A type 2 entry with count 1 is added and type 1 drops to 2. Picking the
        /// same type again adds 1 and then takes 1 off the same entry, leaving the count unchanged.
        /// Failures close the picker and show a generic error.
        /// </summary>
        public async Task ReactPost(FeedPost feed, PostReactionReqModel postReactionReq)
        {
            try
            {
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }
                var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().ReactPost(_appUtil.SelectedClient.ClientId, feed.FeedId, feed.PostId, postReactionReq);
                
                if (response.IsSuccessStatusCode)
                {
                    if (postReactionReq.IsActive)
                    {

                        // In this branch SelectedReaction holds the reaction id as text, while the
                        // removal branch and ReactionTextToDisplay put a word there, so the
                        // property carries either form.
                        feed.SelectedReaction = postReactionReq.ReactionTypeId.ToString();
                        var reactionCount = feed.ReactionCounts.Where(x => x.Type == postReactionReq.ReactionTypeId).ToList().FirstOrDefault();

                        if (reactionCount == null)
                        {
                            feed.ReactionCounts.Add(new Reactions() { Type = postReactionReq.ReactionTypeId, Count = 1 });
                        }
                        else
                        {
                            reactionCount.Count += 1;
                        }
                        // The previous reaction is taken off only after the new one is counted,
                        // and it is never taken below zero.
                        if (feed.UserReaction != null)
                        {
                            var oldReaction = feed.ReactionCounts.Where(x => x.Type == feed.UserReaction.ReactionTypeId).FirstOrDefault();
                            if (oldReaction != null && oldReaction.Count > 0)
                            {
                                oldReaction.Count--;
                            }
                        }
                        // UserReaction is replaced before SetReactionVisibility runs, because the
                        // "You" wording of the count text depends on it.
                        feed.UserReaction = new UserReaction { ReactionTypeId = postReactionReq.ReactionTypeId };
                        // The group check comes first, so group posts are logged as group
                        // reactions whatever their PostTypeId. Other posts are told apart by type
                        // ids 4, 5 and 3.
                        if (_appUtil.GroupSelected)
                        {
                            _logger.TrackEvent("Engage - User reacted to a group post");
                        }
                        else
                        {
                            if (feed.PostTypeId == 4)
                            {
                                _logger.TrackEvent("Engage - User Reacted to an Employee's Anniversary Celebration");
                            }

                            else if (feed.PostTypeId == 5)
                            {
                                _logger.TrackEvent("Engage - User Reacted to an Employee's Birthday Celebration");

                            }
                            else if (feed.PostTypeId == 3)
                            {
                                _logger.TrackEvent("Engage - User reacted to a Recognition post");
                            }
                            else
                            {
                                _logger.TrackEvent("Engage - User reacted to a post");
                            }
                        }
                        // Rebuilds the summary fields (total, per-type list, count text,
                        // visibility) from the counts just updated.
                        await SetReactionVisibility(feed);
                    }
                    else
                    {
                        // Removal path: the count that drops is the one for the type named in the
                        // request, not the stored user reaction. A count of 1 or 0 is set to 0,
                        // and the entry stays in the list. For example, a type 3 entry with count
                        // 4 becomes 3.
                        feed.UserReaction = null;
                        feed.SelectedReaction = ReactionTextToDisplay(feed);
                        var reactionCount = feed.ReactionCounts.Where(x => x.Type == postReactionReq.ReactionTypeId).ToList().FirstOrDefault();
                        if (reactionCount != null && reactionCount.Count > 1)
                        {
                            reactionCount.Count -= 1;
                        }
                        else if (reactionCount != null)
                        {
                            reactionCount.Count = 0;
                        }
                        await SetReactionVisibility(feed);
                    }

                    // The picker is closed on every success path, and also in the failure and
                    // catch paths below.
                    feed.IsReactionSelectionVisible = false;
                }
                else
                {
                    feed.IsReactionSelectionVisible = false;
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                }
            }
            catch(Exception ex)
            {
                feed.IsReactionSelectionVisible = false;
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                _logger?.ReportException(ex);
            }
          
            
        }

        /// <summary>
        /// Opens the detail page for a post. The session is checked before the null check, so an
        /// expired session shows login even when data is null.
        /// </summary>
        public async Task NavigateToPostDetails(FeedPost data)
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            if (data == null) return;

            // Company news text is wrapped into a full HTML document. The DOCTYPE check keeps it
            // from being wrapped a second time, because the wrapped text is written back onto the
            // same post object and a later visit sees it.
            if (data.IsCompanyNews && !data.Text.StartsWith("<!DOCTYPE html>"))
            {
                // Strips every tag whose name starts with "h", opening or closing, while keeping
                // the text inside. That covers <h2 class="x"> and </h2>, but also tags such as
                // <hr>.
                data.Text = Regex.Replace(data.Text, "<\\/?h[^>]*>", string.Empty);
                // Removes target="_blank" in both quote styles so links no longer ask to open in a
                // new window.
                data.Text = data.Text.Replace("target=\"_blank\"", "").Replace("target='_blank'", "");
                var htmlString = @"<!DOCTYPE html>
                                <html style=""margin: 0; padding:0; font-size:16px;font-family:SF-Pro-Text-Regular,sans-serif;""> 
                                  <head>
                                  </head>
                                  <body style=""margin: 0; padding:0;"">
                                    " + data.Text + @" 
                                  </body>
                                </html>";
                data.Text = htmlString;
            }

            // IsArchived is always false on this path, unlike the edit path, which passes the
            // caller's archived flag.
            var navigationParam = new Dictionary<string, object>
                {
                    {"PostData",data },
                    {"IsArchived",false}
                };
            await Shell.Current.GoToAsync(nameof(FeedPostDetails), navigationParam);
        }

        /// <summary>
        /// Recomputes a post's reaction summary from ReactionCounts. Only types 1 to 5 are counted,
        /// and only the first entry of each type. For example, counts {1:2, 3:5} give
        /// ReactionsCount 7 and ReactedReactions ordered type 3 then type 1. PopulatePostsDataModel
        /// calls this without awaiting, so the work after the session check may finish after that
        /// method has returned.
        /// </summary>
        public async Task SetReactionVisibility(FeedPost feed)
        {
            try
            {
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }
                // Works on a copy, so the lookups below read a fixed snapshot of the post's
                // counts.
                List<Reactions> tempReaction = new List<Reactions>(feed.ReactionCounts);

                // Each value is a nullable int: null when the type has no entry. Comparisons such
                // as null > 0 are false, so a missing type behaves like zero below.
                var heart = tempReaction.Where(x => x.Type == 1).ToList().FirstOrDefault()?.Count;
                var like = tempReaction.Where(x => x.Type == 2).ToList().FirstOrDefault()?.Count;
                var explore = tempReaction.Where(x => x.Type == 3).ToList().FirstOrDefault()?.Count;
                var smile = tempReaction.Where(x => x.Type == 4).ToList().FirstOrDefault()?.Count;
                var celebrate = tempReaction.Where(x => x.Type == 5).ToList().FirstOrDefault()?.Count;

                // Both fields are cleared before the branches, so on the no-reaction paths the
                // per-type list is empty and the count text is blank.
                feed.ReactedReactions = new List<AllowedReactionType>();
                feed.FormattedReactionsCountText = string.Empty;

                if (heart > 0 || like > 0 || explore > 0 || smile > 0 || celebrate > 0)
                {
                    feed.ReactionsCount = heart.GetValueOrDefault() + like.GetValueOrDefault() + explore.GetValueOrDefault() + smile.GetValueOrDefault() + celebrate.GetValueOrDefault();

                    if (heart > 0)
                    {
                        feed.ReactedReactions.Add(
                            new AllowedReactionType
                            {
                                Id = 1,
                                Count = heart.GetValueOrDefault()
                            }
                            );
                    }
                    if (like > 0)
                    {
                        feed.ReactedReactions.Add(
                            new AllowedReactionType
                            {
                                Id = 2,
                                Count = like.GetValueOrDefault()
                            });
                    }
                    if (explore > 0)
                    {
                        feed.ReactedReactions.Add(
                            new AllowedReactionType
                            {
                                Id = 3,
                                Count = explore.GetValueOrDefault()
                            });
                    }
                    if (smile > 0)
                    {
                        feed.ReactedReactions.Add(
                            new AllowedReactionType
                            {
                                Id = 4,
                                Count = smile.GetValueOrDefault()
                            });
                    }
                    if (celebrate > 0)
                    {
                        feed.ReactedReactions.Add(
                            new AllowedReactionType
                            {
                                Id = 5,
                                Count = celebrate.GetValueOrDefault()
                            });
                    }
                    //sort reactions with desc order
                    feed.ReactedReactions = feed.ReactedReactions.OrderByDescending(x => x.Count).ToList<AllowedReactionType>();

                    // Format Reactions count text
                    feed.FormattedReactionsCountText = feed.ReactionsCount == 1 && feed.UserReaction != null ? TextHelper.GetText("You") : feed.UserReaction == null ? feed.ReactionsCount.ToString() : TextHelper.GetText("YouAndOthers").Replace("{0}", (feed.ReactionsCount - 1).ToString());
                    feed.IsReactionsvisible = true;
                    feed.IsReactionCountvisible = true;

                }
                else if (feed.CommentCount > 0)
                {
                    // Comments but no reactions: the reaction row is shown for the comment count
                    // while the reaction count is hidden. ReactionsCount is not reset on this
                    // path.
                    feed.IsReactionsvisible = true;
                    feed.IsCommentCountvisible = true;
                    feed.IsReactionCountvisible = false;
                }
                else
                {
                    // Neither reactions nor comments: the row is hidden and the total set to 0.
                    // IsCommentCountvisible is left as it was.
                    feed.IsReactionCountvisible = false;
                    feed.IsReactionsvisible = false;
                    feed.ReactionsCount = 0;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                
            }
        }

        /// <summary>
        /// Downloads and shares a post's first attachment. Only that first entry is looked at;
        /// other attachments are ignored.
        /// </summary>
        public async Task DownloadDocument(FeedPost post)
        {

            try
            {
                // Any attachment whose status is not "Ready" gets a toast explaining its status
                // instead of a download.
                if (post == null
                    || post.PostAttachments == null
                    || !post.PostAttachments.Any()
                    || !IsFileReady(post.PostAttachments[0].FileStatus))
                {
                    ShowAttachmentErrorToast(post.PostAttachments[0].FileStatus);
                    return;
                }

                // The indicator shown here is hidden in the finally block, which also runs after
                // the early return above and after any caught exception.
                _activityIndicator.ShowActivityIndicator();

                // The local name is built by prefixing a fixed string to the attachment's file
                // name and is passed with its download URL.
                var file = await _documentHelper.DownloadDocument("040b272b-35c5-414c-bcaf-31c94feabb52" + post.PostAttachments[0].FileName, post.PostAttachments[0].DownloadUrl, ServiceClient, true);

                // An empty or null path from the helper means nothing was downloaded, and a "not
                // available" toast is shown instead of the share sheet.
                if (!string.IsNullOrEmpty(file))
                {
                    await _share.RequestAsync(new ShareFileRequest
                    {
                        File = new ShareFile(file)
                    });
                }
                else
                {
                    _toastHelper.ShowToast(TextHelper.GetText("FileNotAvailable"), false);
                }
            }
            catch(Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                _activityIndicator.HideActivityIndicator();
            }
        }

        /// <summary>
        /// Prepares server posts for display by changing each one in place and returning the same
        /// list. A null or empty list is returned as is. If an exception is thrown mid-list, it is
        /// reported and the list comes back with only the earlier posts prepared.
        /// </summary>
        public List<FeedPost> PopulatePostsDataModel(List<FeedPost> data, bool Archived = false)
        {
            try
            {
                if (data != null && data.Count > 0)
                {
                    data.ForEach(e =>
                    {
                        e.IsAdmin = _appUtil.AuthorizedAccess.HasEditEngageFeeds;
                        // A post counts as the user's own when CreatedBy equals the signed-in
                        // user's id, which decides the Edit and Delete options in PostOptions.
                        e.IsPostCreator = e.CreatedBy == _appUtil.AuthResult.UserInfo.UserId;
                        // These flags are set up front because the call below is not awaited and
                        // its comment branch may run later.
                        if (e.CommentCount > 0)
                        {
                            e.IsCommentCountvisible = true;
                            e.IsReactionsvisible = true;
                        }
                        _ = SetReactionVisibility(e);
                        // Shows the id of the user's own reaction, or a placeholder word when
                        // there is none.
                        e.SelectedReaction = e.UserReaction != null ? e.UserReaction.ReactionTypeId.ToString() : ReactionTextToDisplay(e);
                        e.FormattedCommentCountText = CommentCountText(e.CommentCount);
                        e.AllowedReactionTypes = _appUtil.AllowedReactionTypes;
                        // Images that are not "Ready" get a local placeholder in place of their
                        // URL: "Rejected" maps to the error image, and every other status to the
                        // pending image.
                        foreach (var postImage in e.PostImages)
                        {
                            if (!IsFileReady(postImage.FileStatus))
                            {
                                postImage.DownloadUrl = GetErrorImage(postImage.FileStatus);
                            }
                        }

                        // When no permission list is loaded, the reacting and commenting flags are
                        // left as the server sent them. Company news and ordinary posts use the
                        // list, while group posts use the post's own permissions, and edit rights
                        // grant both.
                        if (_appUtil.EngagePermissionsList != null)
                        {
                            if (e.IsCompanyNews)
                            {
                                e.IsReactingEnabled = _appUtil.EngagePermissionsList.CanReactComNews;
                                e.IsCommentingEnabled = _appUtil.EngagePermissionsList.CanCommentComNews;
                            }
                            else if (e.GroupPost)
                            {
                                e.IsReactingEnabled = e.permissions.canReactPost || _appUtil.AuthorizedAccess.HasEditEngageFeeds;
                                e.IsCommentingEnabled = e.permissions.canCommentPost || _appUtil.AuthorizedAccess.HasEditEngageFeeds;
                            }
                            else
                            {
                                e.IsReactingEnabled = _appUtil.EngagePermissionsList.CanReactPost;
                                e.IsCommentingEnabled = _appUtil.EngagePermissionsList.CanCommentPost;
                            }
                        }

                        // Checked last, so an archived list always disables reacting and
                        // commenting, whatever the permissions above allowed.
                        if (Archived)
                        {
                            e.IsReactingEnabled = false;
                            e.IsCommentingEnabled = false;
                        }
                    });
                }
                return data;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return data;
            }
        }
        /// <summary>
        /// Recognition is checked before celebration, so a post flagged as both gets "like".
        /// </summary>
        string ReactionTextToDisplay(FeedPost feedPost)
        {
            if (feedPost.IsRecognitionPost) return "like";
            if (feedPost.IsCelebrationPost) return "celebrate";
            return "react";
        }
        /// <summary>
        /// A post's comment count as shown: the singular text only for exactly one comment, and
        /// zero uses the plural form.
        /// </summary>
        public static string CommentCountText(int count) =>
            count == 1 ? TextHelper.GetText("Comment").Replace("{0}", count.ToString()) : TextHelper.GetText("Comments").Replace("{0}", count.ToString());
        /// <summary>
        /// Only the exact, case-sensitive text "Ready" counts as ready. Null and any unknown status
        /// return false.
        /// </summary>
        public bool IsFileReady(string fileStatus)
        {
            switch (fileStatus)
            {
                case "Ready":
                    return true;
                case "Rejected":
                    return false;
                case "Pending":
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Only "Rejected" gets its own message. Every other value, including null or even "Ready",
        /// shows the pending text.
        /// </summary>
        public void ShowAttachmentErrorToast(string fileStatus)
        {
            
            switch (fileStatus)
            {
                case "Rejected":
                    _toastHelper.ShowToast(Modules.CompanyEngagement.Helpers.TextHelper.GetText("FileRejected"), false, false);
                    return;
                case "Pending":
                    _toastHelper.ShowToast(Modules.CompanyEngagement.Helpers.TextHelper.GetText("FilePending"), false, false);
                    return;
                default:
                    _toastHelper.ShowToast(Modules.CompanyEngagement.Helpers.TextHelper.GetText("FilePending"), false, false);
                    return;
            }
        }
        /// <summary>
        /// Picks the local placeholder image for a file that is not ready. "Rejected" gets the
        /// error image, and every other status, null included, gets the pending image.
        /// </summary>
        public string GetErrorImage(string fileStatus)
        {
            
            switch (fileStatus)
            {
                case "Rejected":
                    return "engageErrorImage.png";
                case "Pending":
                    return "engagePendingImage.png";
                default:
                    return "engagePendingImage.png";
            }
        }
        #endregion
    }

}
