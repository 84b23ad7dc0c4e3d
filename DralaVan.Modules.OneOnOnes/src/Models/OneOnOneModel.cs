/*
 * Summary entry of a one-on-one as listed by OneOnOneModelList; unlike the details model, its
 * StartTime is a typed, nullable value.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

    public class OneOnOneModel
    {
        public int Pk { get; set; }
        public int Status { get; set; }
        public string Name { get; set; }
        public DateTimeOffset? StartTime { get; set; }
        public UserProfileType Facilitator { get; set; }
        public UserProfileType Participant { get; set; }
        public UserProfileType DisplayUser { get; set; }
    }
