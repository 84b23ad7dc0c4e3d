/*
 * Static helpers on the detail page read and write each view-model value the page shows: list and
 * comment flags, the two refresh objects, the created-time text, and the current recognition's
 * message, badge, sender, recipient, like count and comment count. Each value getter walks from
 * the RecognitionDetailViewModel down the property chain, checking every link for null. It returns
 * the value paired with a flag that is true only when the whole chain resolved. Each setter walks
 * the same chain and writes only when every link exists, otherwise doing nothing. Small accessors
 * beside each getter return the objects along that path one by one, and several paths repeat under
 * numbered names with identical bodies.
 */
namespace DralaVan.Modules.Recognition.Views;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class RecognitionDetailView : global::Microsoft.Maui.Controls.ContentPage
{
    /// <summary>
    /// Returns (HasRecognitionsData, true) for a live view model and (false, false) for a null one.
    /// Both cases carry false as the first element, so only the second element tells "no data"
    /// apart from "no view model".
    /// </summary>
    static private (bool, bool) GetHasRecognitionsData(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        // default((bool, bool)) is (false, false), the shared shape every getter here uses for an
        // unresolved path.
        return (source != null)? (source.HasRecognitionsData, true) : default((bool, bool));
    }

    /// <summary>
    /// Writes HasRecognitionsData back to the view model. A null view model turns the call into a
    /// no-op instead of a NullReferenceException.
    /// </summary>
    static private void SetHasRecognitionsData(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, bool value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.HasRecognitionsData = value;
        }
    }

    /// <summary>
    /// The path is a single step, so the view model itself is the only object it passes through;
    /// null is returned unchanged.
    /// </summary>
    static private object GetHasRecognitionsDataSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Yields (RefreshObj, true) whenever the view model exists. A live view model whose RefreshObj
    /// is null still reports true, giving (null, true), while a null view model gives (null,
    /// false).
    /// </summary>
    static private (global::DralaVan.Shared.ViewModels.RefreshObject, bool) GetRefreshObj(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.RefreshObj, true) : default((global::DralaVan.Shared.ViewModels.RefreshObject, bool));
    }

    /// <summary>
    /// Replaces the view model's RefreshObj; skipped entirely when the view model is null.
    /// </summary>
    static private void SetRefreshObj(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, global::DralaVan.Shared.ViewModels.RefreshObject value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.RefreshObj = value;
        }
    }

    static private object GetRefreshObjSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Identical to GetHasRecognitionsData in path and null handling, with its own setter and
    /// source accessor below.
    /// </summary>
    static private (bool, bool) GetHasRecognitionsData2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.HasRecognitionsData, true) : default((bool, bool));
    }

    /// <summary>
    /// Same write as SetHasRecognitionsData, including the silent skip on a null view model.
    /// </summary>
    static private void SetHasRecognitionsData2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, bool value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.HasRecognitionsData = value;
        }
    }

    static private object GetHasRecognitionsDataSource2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Walks three links: view model, then CurrentRecognition, then Recipient, stopping at the
    /// first null. A loaded recognition with no recipient gives (false, false), while a recipient
    /// whose HasProfilePicture is false gives (false, true).
    /// </summary>
    static private (bool, bool) GetRecipientHasProfilePicture(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var recipient = recognition.Recipient;
                if (recipient != null)
                {
                    return (recipient.HasProfilePicture, true);
                }
            }
        }
        // Reached when any of the three links is null; nothing below the broken link is read.
        return default((bool, bool));
    }

    static private object GetRecipientHasProfilePictureSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Reads CurrentRecognition without checking viewModel, so it expects a non-null view model. A
    /// null CurrentRecognition is returned as is.
    /// </summary>
    static private object GetRecipientHasProfilePictureRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    /// <summary>
    /// Dereferences CurrentRecognition without a check, so both the view model and its
    /// CurrentRecognition must be set. If either is null the property access throws
    /// NullReferenceException rather than returning null.
    /// </summary>
    static private object GetRecipientHasProfilePictureRecipient(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Recipient;
    }

    /// <summary>
    /// Follows the same three-link walk as GetRecipientHasProfilePicture but returns
    /// Recipient.Picture. A resolved chain with a null Picture comes back as (null, true), distinct
    /// from the (null, false) of a broken chain.
    /// </summary>
    static private (string, bool) GetRecipientPicture(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var recipient = recognition.Recipient;
                if (recipient != null)
                {
                    return (recipient.Picture, true);
                }
            }
        }
        return default((string, bool));
    }

    static private object GetRecipientPictureSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetRecipientPictureRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    /// <summary>
    /// Same precondition as the other recipient accessors: view model and CurrentRecognition must
    /// both be non-null.
    /// </summary>
    static private object GetRecipientPictureRecipient(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Recipient;
    }

    /// <summary>
    /// The badge branch is independent of the recipient branch. A recognition with a badge but no
    /// recipient still yields (Image, true) here, while the recipient getters report false.
    /// </summary>
    static private (string, bool) GetBadgeImage(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var badge = recognition.Badge;
                if (badge != null)
                {
                    return (badge.Image, true);
                }
            }
        }
        return default((string, bool));
    }

    /// <summary>
    /// Writes into the Badge object held by the current recognition, not into the view model.
    /// Because Badge is a reference checked for null, every holder of that same badge instance sees
    /// the new Image. With any null link the value is dropped without error.
    /// </summary>
    static private void SetBadgeImage(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, string value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var badge = recognition.Badge;
                if (badge != null)
                {
                    badge.Image = value;
                }
            }
        }
    }

    static private object GetBadgeImageSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetBadgeImageRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    /// <summary>
    /// Requires both the view model and CurrentRecognition to be set, as with the recipient
    /// accessors; a missing Badge is returned as null.
    /// </summary>
    static private object GetBadgeImageBadge(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Badge;
    }

    /// <summary>
    /// Reads Recipient.Name through the same null-checked chain. An unloaded recognition gives
    /// (null, false), so a caller can keep its previous text instead of showing an empty name.
    /// </summary>
    static private (string, bool) GetRecipientName(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var recipient = recognition.Recipient;
                if (recipient != null)
                {
                    return (recipient.Name, true);
                }
            }
        }
        return default((string, bool));
    }

    static private object GetRecipientNameSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetRecipientNameRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetRecipientNameRecipient(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Recipient;
    }

    /// <summary>
    /// Identical copy of GetRecipientName, with its own set of path accessors that follow.
    /// </summary>
    static private (string, bool) GetRecipientName2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var recipient = recognition.Recipient;
                if (recipient != null)
                {
                    return (recipient.Name, true);
                }
            }
        }
        return default((string, bool));
    }

    static private object GetRecipientNameSource2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetRecipientNameRecognition2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetRecipientNameRecipient2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Recipient;
    }

    /// <summary>
    /// Returns Badge.Name through the view model, CurrentRecognition and Badge links; (null, false)
    /// if either CurrentRecognition or Badge is absent.
    /// </summary>
    static private (string, bool) GetBadgeName(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var badge = recognition.Badge;
                if (badge != null)
                {
                    return (badge.Name, true);
                }
            }
        }
        return default((string, bool));
    }

    /// <summary>
    /// Mutates the shared Badge instance's Name; a null view model, recognition or badge makes the
    /// call do nothing.
    /// </summary>
    static private void SetBadgeName(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, string value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var badge = recognition.Badge;
                if (badge != null)
                {
                    badge.Name = value;
                }
            }
        }
    }

    static private object GetBadgeNameSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetBadgeNameRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetBadgeNameBadge(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Badge;
    }

    /// <summary>
    /// The sender path runs through CurrentRecognition.Sender and is checked separately from the
    /// recipient, so a recognition can resolve one and not the other.
    /// </summary>
    static private (string, bool) GetSenderName(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var sender = recognition.Sender;
                if (sender != null)
                {
                    return (sender.Name, true);
                }
            }
        }
        return default((string, bool));
    }

    /// <summary>
    /// Writes Sender.Name on the sender object owned by the current recognition; any null link
    /// cancels the write silently.
    /// </summary>
    static private void SetSenderName(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, string value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var sender = recognition.Sender;
                if (sender != null)
                {
                    sender.Name = value;
                }
            }
        }
    }

    static private object GetSenderNameSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetSenderNameRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    /// <summary>
    /// Expects the view model and CurrentRecognition to be non-null; a null Sender is returned as
    /// null.
    /// </summary>
    static private object GetSenderNameSender(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Sender;
    }

    /// <summary>
    /// FormattedCreatedTime is read straight off the view model rather than off CurrentRecognition.
    /// It therefore resolves, giving (value, true), even while no recognition is loaded.
    /// </summary>
    static private (string, bool) GetFormattedCreatedTime(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.FormattedCreatedTime, true) : default((string, bool));
    }

    /// <summary>
    /// Stores the text on the view model itself; a null view model skips the write.
    /// </summary>
    static private void SetFormattedCreatedTime(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, string value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.FormattedCreatedTime = value;
        }
    }

    static private object GetFormattedCreatedTimeSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Message sits two links deep, so only the view model and CurrentRecognition are checked. A
    /// loaded recognition gives (Message, true) even if Message is null.
    /// </summary>
    static private (string, bool) GetMessage(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                return (recognition.Message, true);
            }
        }
        return default((string, bool));
    }

    /// <summary>
    /// Writes Message into the recognition object, so the change lives with that recognition and
    /// not with the view model.
    /// </summary>
    static private void SetMessage(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, string value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                recognition.Message = value;
            }
        }
    }

    static private object GetMessageSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Reads CurrentRecognition without checking viewModel for null.
    /// </summary>
    static private object GetMessageRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    /// <summary>
    /// Returns the whole BadgeRecipientNode, and the flag depends only on the view model. A view
    /// model with no recognition yet therefore gives (null, true), unlike the deeper getters, which
    /// give false in that state.
    /// </summary>
    static private (global::DralaVan.Modules.Recognition.Models.BadgeRecipientNode, bool) GetCurrentRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.CurrentRecognition, true) : default((global::DralaVan.Modules.Recognition.Models.BadgeRecipientNode, bool));
    }

    /// <summary>
    /// Replacing CurrentRecognition changes the root of every recognition-based path above. From
    /// then on their getters read the parts of the new node.
    /// </summary>
    static private void SetCurrentRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, global::DralaVan.Modules.Recognition.Models.BadgeRecipientNode value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.CurrentRecognition = value;
        }
    }

    static private object GetCurrentRecognitionSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Reads Likes.TotalCount through three null-checked links. The flag separates a real zero from
    /// a broken chain: Likes present with TotalCount 0 gives (0, true), while a null Likes gives
    /// (0, false).
    /// </summary>
    static private (int, bool) GetLikesTotalCount(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var likes = recognition.Likes;
                if (likes != null)
                {
                    return (likes.TotalCount, true);
                }
            }
        }
        // default((int, bool)) is (0, false), so the first element alone cannot show whether the
        // count was found.
        return default((int, bool));
    }

    /// <summary>
    /// Overwrites TotalCount on the Likes object itself. Until the recognition has a Likes object,
    /// the count cannot be set this way and the value is discarded.
    /// </summary>
    static private void SetLikesTotalCount(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, int value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var likes = recognition.Likes;
                if (likes != null)
                {
                    likes.TotalCount = value;
                }
            }
        }
    }

    static private object GetLikesTotalCountSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetLikesTotalCountRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetLikesTotalCountLikes(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        // Expects the view model and CurrentRecognition to be non-null; a null Likes is returned
        // as null.
        return viewModel.CurrentRecognition.Likes;
    }

    /// <summary>
    /// Identical copy of GetLikesTotalCount, with the same (0, true) versus (0, false) distinction.
    /// </summary>
    static private (int, bool) GetLikesTotalCount2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var likes = recognition.Likes;
                if (likes != null)
                {
                    return (likes.TotalCount, true);
                }
            }
        }
        return default((int, bool));
    }

    /// <summary>
    /// Same write as SetLikesTotalCount; both copies change the same Likes instance, so either one
    /// is seen by both getters.
    /// </summary>
    static private void SetLikesTotalCount2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, int value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var likes = recognition.Likes;
                if (likes != null)
                {
                    likes.TotalCount = value;
                }
            }
        }
    }

    static private object GetLikesTotalCountSource2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetLikesTotalCountRecognition2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetLikesTotalCountLikes2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Likes;
    }

    /// <summary>
    /// The comment count uses the same walk as the like count but through Comments. For example, a
    /// recognition with Comments present and TotalCount 3 gives (3, true), and one with Comments
    /// null gives (0, false).
    /// </summary>
    static private (int, bool) GetCommentsTotalCount(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var comments = recognition.Comments;
                if (comments != null)
                {
                    return (comments.TotalCount, true);
                }
            }
        }
        return default((int, bool));
    }

    /// <summary>
    /// Writes Comments.TotalCount in place; a null view model, recognition or Comments object skips
    /// the write.
    /// </summary>
    static private void SetCommentsTotalCount(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, int value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var comments = recognition.Comments;
                if (comments != null)
                {
                    comments.TotalCount = value;
                }
            }
        }
    }

    static private object GetCommentsTotalCountSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetCommentsTotalCountRecognition(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetCommentsTotalCountComments(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition.Comments;
    }

    /// <summary>
    /// Identical copy of GetCommentsTotalCount, with its own setter and accessors.
    /// </summary>
    static private (int, bool) GetCommentsTotalCount2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var comments = recognition.Comments;
                if (comments != null)
                {
                    return (comments.TotalCount, true);
                }
            }
        }
        return default((int, bool));
    }

    /// <summary>
    /// Same in-place write as SetCommentsTotalCount, on the same Comments instance.
    /// </summary>
    static private void SetCommentsTotalCount2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, int value)
    {
        var source = (viewModel);
        if (source != null)
        {
            var recognition = source.CurrentRecognition;
            if (recognition != null)
            {
                var comments = recognition.Comments;
                if (comments != null)
                {
                    comments.TotalCount = value;
                }
            }
        }
    }

    static private object GetCommentsTotalCountSource2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    static private object GetCommentsTotalCountRecognition2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel.CurrentRecognition;
    }

    static private object GetCommentsTotalCountComments2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        // Requires both the view model and CurrentRecognition to be set; a null Comments is
        // returned as null.
        return viewModel.CurrentRecognition.Comments;
    }

    /// <summary>
    /// Third identical copy of the HasRecognitionsData getter; all three read the same view-model
    /// property.
    /// </summary>
    static private (bool, bool) GetHasRecognitionsData3(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.HasRecognitionsData, true) : default((bool, bool));
    }

    static private void SetHasRecognitionsData3(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, bool value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.HasRecognitionsData = value;
        }
    }

    static private object GetHasRecognitionsDataSource3(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Reads the HasCommentsData flag one step from the view model, independent of
    /// CurrentRecognition; (false, false) when the view model is null.
    /// </summary>
    static private (bool, bool) GetHasCommentsData(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.HasCommentsData, true) : default((bool, bool));
    }

    /// <summary>
    /// Sets HasCommentsData on the view model; a null view model leaves nothing changed.
    /// </summary>
    static private void SetHasCommentsData(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, bool value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.HasCommentsData = value;
        }
    }

    static private object GetHasCommentsDataSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// Identical copy of GetHasCommentsData.
    /// </summary>
    static private (bool, bool) GetHasCommentsData2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.HasCommentsData, true) : default((bool, bool));
    }

    static private void SetHasCommentsData2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, bool value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.HasCommentsData = value;
        }
    }

    static private object GetHasCommentsDataSource2(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

    /// <summary>
    /// RefreshCommentsObj is a separate property from RefreshObj on the same view model, so the two
    /// can hold different RefreshObject instances. The flag reports only whether the view model
    /// exists.
    /// </summary>
    static private (global::DralaVan.Shared.ViewModels.RefreshObject, bool) GetRefreshCommentsObj(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        return (source != null)? (source.RefreshCommentsObj, true) : default((global::DralaVan.Shared.ViewModels.RefreshObject, bool));
    }

    /// <summary>
    /// Replaces RefreshCommentsObj on the view model and leaves RefreshObj untouched; skipped when
    /// the view model is null.
    /// </summary>
    static private void SetRefreshCommentsObj(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel, global::DralaVan.Shared.ViewModels.RefreshObject value)
    {
        global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel source = (viewModel);
        if (source != null)
        {
            source.RefreshCommentsObj = value;
        }
    }

    static private object GetRefreshCommentsObjSource(global::DralaVan.Modules.Recognition.ViewModels.RecognitionDetailViewModel viewModel)
    {
        return viewModel;
    }

};
