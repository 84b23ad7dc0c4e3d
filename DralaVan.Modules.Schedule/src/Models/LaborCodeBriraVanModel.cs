/*
 * Maps a labor code's id, code and name from JSON and adds a selection flag and the id and name of
 * its category.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.Schedule.Models
{
    public class LaborCodeBriraVanModel
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        public bool IsSelected { get; set; }
        public Guid LaborCategoryId { get; set; }
        public string LaborCategoryName { get; set; }
    }
}
