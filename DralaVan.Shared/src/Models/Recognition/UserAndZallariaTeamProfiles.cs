/*
 * A combined list of people and teams, each in an edge/node shape with its own total count, plus
 * the team type that plugs into GenericProfile.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.Recognition
{
    public class ConnectionNode<T>
    {
        public T Node { get; set; }
    }

    public class Connection<T>
    {
        /// <summary>
        /// Set separately from Edges and not computed from it.
        /// </summary>
        public int TotalCount { get; set; }
        public List<ConnectionNode<T>> Edges { get; set; }
    }

    public class UserAndZallariaTeamProfiles
    {
        public Connection<Profile> Profiles { get; set; }
        public Connection<ZallariaTeam> ZallariaTeams { get; set; }
    }

    public class ZallariaTeam : GenericProfile
    {
        [JsonProperty("teamId")]
        public string TeamId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("companyId")]
        public int CompanyId { get; set; }

        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        [JsonProperty("photoUrl")]
        public string PhotoUrl { get; set; }

        /// <summary>
        /// Name hides the base property; a team reports IsTeam true and an empty info line.
        /// </summary>
        public override string GetName() => Name;
        public override string GetId() => TeamId;
        public override string GetPicture() => PhotoUrl;
        public override bool IsTeam { get => true; }
        public override string GetInfo() => "";
    }
}
