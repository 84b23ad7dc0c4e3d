/*
 * Builds the request bodies for creating a group feed and for changing its membership.
 * GetAddGroupRequest copies the edited group's name, flags and image metadata into an
 * AddFeedRequest, plus three post permissions. It strips HTML from the description and rules, and
 * passes the caller's user and direct-report lists straight through. GetUpdateMemberRequest
 * compares the current members with the user's selection and returns only the differences as add
 * and remove lists. Neither method calls a service; they only shape data for the caller to send.
 */
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Helpers;

public static class AddGroupRequestHelper
{
    public static AddFeedRequest GetAddGroupRequest(GetAllGroupsResponse CurrentGroup, int clientId, int companyId, List<Guid> selectedUserIds, bool isDirectReportSelected, List<Guid> directReportMembers)
    {
        // Always built, but attached at the end only when the group has an ImageFileStoreId;
        // otherwise feedImageData is null.
        var imageData = new FeedImageData
        {
            fileName = CurrentGroup.FileName,
            fileStatus = CurrentGroup.FileStatus,
            fileStoreId = CurrentGroup.ImageFileStoreId,
            fileType = CurrentGroup.FileType
        };

        // Ids 1, 2 and 4 match canCreatePost, canCommentPost and canReactPost in
        // UserPermissionsType; the news permissions 3 and 5 are not sent.
        var feedPermissions = new List<FeedPermission>
                {
                    new FeedPermission
                    {
                        // A group with no permissions object gets all three permissions allowed.
                        IsAllowed = CurrentGroup.permissions == null ? true : CurrentGroup.permissions.canCreatePost,
                        PermissionId = 1,
                        Name = TextHelper.GetText("CanCreatePosts")
                    },
                    new FeedPermission
                    {
                        IsAllowed = CurrentGroup.permissions == null ? true : CurrentGroup.permissions.canCommentPost,
                        PermissionId = 2,
                        Name = TextHelper.GetText("CanCommentOnPosts")
                    },
                    new FeedPermission
                    {
                        IsAllowed = CurrentGroup.permissions == null ? true : CurrentGroup.permissions.canReactPost,
                        PermissionId = 4,
                        Name = TextHelper.GetText("CanReactWithEmojis")
                    },
                };

        // Description and rules go through SanitizeHtml, so only their plain text is sent, with
        // tags dropped and entities decoded; a null value becomes "".
        var request = new AddFeedRequest
        {
            companyId = companyId,
            clientId = clientId,
            name = CurrentGroup.Name,
            description = HtmlSanitizerHelper.SanitizeHtml(CurrentGroup.Description) ?? "",
            rules = HtmlSanitizerHelper.SanitizeHtml(CurrentGroup.Rules) ?? "",
            isActive = true,
            isOptional = CurrentGroup.IsOptional,
            adminApprovalRequired = CurrentGroup.AdminApprovalRequired,
            scopeType = 1,
            selectedUserIds = selectedUserIds,
            hasDirectReports = isDirectReportSelected,
            ignoredDirectReports = directReportMembers,
            feedImageData = CurrentGroup.ImageFileStoreId != null ? imageData : null,
            feedPermissions = feedPermissions.ToList()
        };

        return request;
    }

    /// <summary>
    /// Diffs two member lists by user id. Example: existing {A,B}, selected {B,C}, allGroupMembers
    /// {A,B} gives remove {A} and add {C}. Users are matched by comparing Guid.ToString() with the
    /// stored userId string, so a match needs both in the same text form.
    /// </summary>
    public static UpdateMembersRequest GetUpdateMemberRequest(List<User> existingMembers, List<MemberDetails> selectedMembers, List<MemberDetails> allGroupMembers, bool directReort)
    {
        var userIdsToRemoveFromGroup = new List<Guid>();

        var userIdsToAddToGroup = new List<Guid>();

        foreach (var member in existingMembers)
        {
            // An existing member is removed only if it is unselected and also listed in
            // allGroupMembers. An existing member missing from allGroupMembers therefore stays,
            // even when unselected.
            if (!selectedMembers.Where(x => x.UserId.ToString() == member.userId).ToList().Any() && allGroupMembers.Where(x => x.UserId.ToString() == member.userId).ToList().Count > 0)
            {
                // member.userId has just matched a Guid's string form, so the constructor parses
                // it.
                userIdsToRemoveFromGroup.Add(new Guid(member.userId));
            }
        }


        foreach (var member in selectedMembers)
        {
            var removedMembers = existingMembers.Where(x => x.userId == member.UserId.ToString()).ToList();
            // Only selected users who are not already members are added; a user listed twice in
            // the selection is added twice.
            if (!(removedMembers.Count > 0))
            {
                userIdsToAddToGroup.Add(member.UserId);
            }
        }

        UpdateMembersRequest updateMembers = new UpdateMembersRequest
        {
            UserIdsToAddToGroup = userIdsToAddToGroup,
            UserIdsToRemoveFromGroup = userIdsToRemoveFromGroup,
            AddDirectReportUsers = directReort
        };

        return updateMembers;
    }
}
