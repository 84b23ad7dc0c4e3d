/*
 * Maps a labor category and its codes from JSON. IsSelected and SelectedLaborCodeName have no
 * JsonProperty attribute, so Newtonsoft maps them under their own names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// LaborCodes is an ObservableCollection, so adding or removing codes raises change events.
/// </summary>
public class LaborCategoryModel
{
    [JsonProperty("id")]
    public Guid Id { get; set; }

    [JsonProperty("laborCodes")]
    public ObservableCollection<LaborCodeModel> LaborCodes { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
    
    public bool IsSelected { get; set; }
    public string SelectedLaborCodeName { get; set; }
    
}
