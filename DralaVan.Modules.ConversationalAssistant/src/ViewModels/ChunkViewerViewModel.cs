using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.ConversationalAssistant.ViewModels;

/// <summary>
/// One cited part of a document (sent by AssistantNavigationHelper as id, title, link, partition),
/// with a link to its full document.
/// </summary>
public partial class ChunkViewerViewModel : ViewModelBase
{
    [ObservableProperty] private string _chunkId;
    [ObservableProperty] private string _chunkTitle;
    [ObservableProperty] private string _link;
    [ObservableProperty] private string _partition;

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue("id", out var id)) ChunkId = id as string;
        if (query.TryGetValue("title", out var title)) ChunkTitle = title as string;
        if (query.TryGetValue("link", out var link)) Link = link as string;
        if (query.TryGetValue("partition", out var partition)) Partition = partition as string;
    }

    [RelayCommand]
    private async Task OpenFullDocument()
    {
        if (!string.IsNullOrEmpty(Link))
            await Launcher.OpenAsync(Link);
    }
}
