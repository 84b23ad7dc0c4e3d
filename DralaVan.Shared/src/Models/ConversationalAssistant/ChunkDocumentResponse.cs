/*
 * Maps a response whose JSON "documents" array holds source documents. Each document has an id,
 * title, link and numbered text partitions. Every ChunkDocument and Partition property notifies on
 * change, but the list properties notify only when the whole list is replaced, not when items are
 * added to it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.ConversationalAssistant;

public class ChunkDocumentResponse : ObservableObject
{
    [JsonProperty("documents")]
    public List<ChunkDocument>? Document { get; set; }
}

public class ChunkDocument : ObservableObject
{
    private string? _id;
    private string? _title;
    private string? _link;
    private List<Partition>? _partitions;

    [JsonProperty("Id")]
    public string? Id
    {
        get => _id;
        set => SetProperty(ref _id, value);
    }

    [JsonProperty("Title")]
    public string? Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    [JsonProperty("Link")]
    public string? Link
    {
        get => _link;
        set => SetProperty(ref _link, value);
    }

    [JsonProperty("Partitions")]
    public List<Partition>? Partitions
    {
        get => _partitions;
        set => SetProperty(ref _partitions, value);
    }
}

public class Partition : ObservableObject
{
    private string? _text;
    /// <summary>
    /// PartitionNumber is kept as a string, so sorting by it compares text: under ordinal ordering
    /// "10" sorts before "2".
    /// </summary>
    private string? _partitionNumber;

    public string? Text
    {
        get => _text;
        set => SetProperty(ref _text, value);
    }

    public string? PartitionNumber
    {
        get => _partitionNumber;
        set => SetProperty(ref _partitionNumber, value);
    }
}
