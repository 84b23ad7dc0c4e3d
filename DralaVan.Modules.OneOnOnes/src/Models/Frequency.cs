/*
 * Selectable frequency item whose Id and Description map from the JSON id and description fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Modules.OneOnOnes.Models
{
    public class Frequency: ObservableObject
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        
        private string _description;
        [JsonProperty("description")]
        public string Description
        {
            get => _description;
            // Only Description raises change notifications; setting IsSelected or IsBaseFrequency
            // does not.
            set => SetProperty(ref _description, value);
        }
        
        public bool IsSelected { get; set; }
        
        public bool IsBaseFrequency { get; set; }
    }
}
