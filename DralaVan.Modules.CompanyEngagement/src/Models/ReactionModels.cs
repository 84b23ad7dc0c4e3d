using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Helpers;
using Newtonsoft.Json;

namespace DralaVan.Modules.CompanyEngagement.Models;

// Who reacted to a post (GetPostReactionDetails) and the reaction tabs of PostReactionDetailed.

public class GetReactionsResponse
{
    [JsonProperty("reactions")]
    public List<ReactionResponse> Reactions { get; set; }

    [JsonProperty("totalCount")]
    public int TotalCount { get; set; }
}

public class ReactionResponse
{
    [JsonProperty("createdByName")]
    public string CreatedByName { get; set; }

    [JsonProperty("createdByPhoto")]
    public string CreatedByPhoto { get; set; }

    [JsonProperty("reactionTypeId")]
    public int ReactionTypeId { get; set; }

    public string EmojiResourceName => EmojiHelper.GetEmojiResourceName(ReactionTypeId);

    public string NameInitials => ChatHelper.GetNameInitials(CreatedByName);

    public Color InitialsColor => ChatHelper.GetNameInitialsColor(NameInitials);
}

/// <summary>The pages of one reaction tab loaded so far.</summary>
public class ReactionsTracking
{
    public List<ReactionResponse> Reactions { get; set; }
    public int TotalCount { get; set; }
    public int PageNumber { get; set; }
}

public partial class ReactionTabModel : ObservableObject
{
    [ObservableProperty]
    private string _count;

    [ObservableProperty]
    private int _reactionTypeId;

    [ObservableProperty]
    private string _reactionEmojiResourceName;

    [ObservableProperty]
    private bool _isSelected;
}
