/*
 * Holds one reaction kind and its count. Only Id raises change notifications; Name is read from
 * the JSON key "name".
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.CompanyEngagement;

public class AllowedReactionType : ObservableObject
{
    private int _id;

    public int Id
    {
        get => _id;
        set => SetProperty(ref _id, value);
    }

    [JsonProperty("name")]
    public string? Name { get; set; }
    public int Count { get; set; }
}
