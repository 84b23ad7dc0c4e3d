/*
 * A person's profile read with Newtonsoft, routing the GenericProfile getters to its own fields.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Models.Recognition
{
    public class Profile : GenericProfile
    {
        /// <summary>
        /// Name and Id below hide the base properties; through a GenericProfile reference they are
        /// still reached via GetName and GetId.
        /// </summary>
        public override string GetName() => Name;
        public override string GetId() => Id;
        public override string GetPicture() => ProfileImageUrl;

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Trim throws if either part is null; e.g. " Ana " and "Lee" give "Ana Lee".
        /// </summary>
        public string Name => $"{FirstName.Trim()} {LastName.Trim()}";
        public string FormattedName => $"- {Name}";
        
        [JsonProperty("profileImageUrl")]
        public string ProfileImageUrl { get; set; }

        public override string GetInfo()
        {
            // A first name equal to the localized no-results text marks the empty-search entry,
            // which shows no info line.
            if (FirstName == ResourceHelper.GetText("NoSearchResults"))
            {
                return "";
            }

            if (!string.IsNullOrEmpty(Position))
            {
                return Position;
            }

            return ResourceHelper.GetText("lblNoJobTitle");
        }

        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        [JsonProperty("pk")]
        public int Pk { get; set; }
        
        [JsonProperty("position")]
        public string Position { get; set; }
    }
}
