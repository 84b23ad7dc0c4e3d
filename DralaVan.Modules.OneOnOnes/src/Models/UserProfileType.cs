/*
 * User profile record in which ReportsTo nests another profile of the same type, so a reporting
 * chain can be followed until it reaches null.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

    public class UserProfileType
    {
        public int Pk { get; set; }
        public string HrisId { get; set; }
        public string FullName { get; set; }
        public string ProfileImageUrl { get; set; }
        public string Position { get; set; }
        public bool IsManager { get; set; }
        public int AdminContentVisibility { get; set; }
        public UserProfileType ReportsTo { get; set; }
        public string Timezone { get; set; }
    }
