/*
 * Models a user's learning collection as read from JSON and adds read-only display properties for
 * a list item. Assignment state comes from two inputs. The first team assignment's due date drives
 * the due-date colours, icon, text and progress margin. The company flag feeds only the assignment
 * label. Each due-date property parses that string again on every read, using the current culture,
 * and compares it with local DateTime.Now, so a later read can report overdue where an earlier one
 * did not.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System.Text.Json.Serialization;

namespace DralaVan.Modules.Paths.Models
{
    /// <summary>
    /// Only the due date of a team assignment is modelled; it stays a string until the display
    /// properties below parse it.
    /// </summary>
    public class AssignedTeamCollection
    {
        public string DueDate { get; set; }
    }

    public class ContentItems
    {
        public string LearningAssetId { get; set; }
        public string UserLearningAssetId { get; set; }
        public bool IsCompleted { get; set; }
        public string CompletedDateTime { get; set; }
        public bool IsLocked { get; set; }
        public string Status { get; set; }
    }

    public class UserCollection
    {
        [JsonPropertyName("content")]
        public List<ContentItems> Content { get; set; }
        public string _Id { get; set; }
        public string CollectionId { get; set; }
        /// <summary>
        /// The team label takes priority over the company label, and with neither the result is an
        /// empty string rather than null; a collection with one team entry and the company flag set
        /// shows the team label.
        /// </summary>
        public string AssignmentLabel
        {
            get
            {
                if (string.IsNullOrEmpty(TeamAssignmentLabel))
                {
                    if (string.IsNullOrEmpty(CompanyAssignmentLabel))
                    {
                        return string.Empty;
                    }
                    return CompanyAssignmentLabel;
                }
                return TeamAssignmentLabel;
            }
        }
        public string TeamAssignmentLabel
        {
            get
            {
                // When the list is null the null-conditional Count is null, the comparison with 0
                // is false, and the property returns null.
                if (AssignedTeamCollections?.Count > 0)
                    return "Team Assignment";
                return null;
            }
        }
        public string CompanyAssignmentLabel
        {
            get
            {
                if(IsAssignedCompanyCollection)
                    return "Company Assignment";
                return null;
            }
        }
        [JsonPropertyName("assignedTeamCollections")]
        public List<AssignedTeamCollection>? AssignedTeamCollections { get; set; }
        [JsonPropertyName("isAssignedCompanyCollection")]
        public bool IsAssignedCompanyCollection { get; set; }
        public string UserProfileId { get; set; }
        public string CompanyId { get; set; }
        [JsonPropertyName("collectionName")]
        public string CollectionName { get; set; }
        public string CollectionDescription { get; set; }
        public string CollectionSubtitle { get; set; }
        [JsonPropertyName("thumbnailImageUrl")]
        public string ThumbnailImageUrl { get; set; }
        public string CoverImageUrl { get; set; }
        public string BadgeId { get; set; }
        public bool IsDeleted { get; set; }
        public string Type { get; set; }
        public string CollectionPermalink { get; set; }
        public string Name { get; set; }
        public int TotalTimeToComplete { get; set; }
        public int TimeSpent { get; set; }
        public string Status { get; set; }
        public string StartedOn { get; set; }
        public string CreatedOn { get; set; }
        public string UpdatedOn { get; set; }
        public int Revision { get; set; }
        [JsonPropertyName("progress")]
        public int Progress { get; set; }
        public string CompletedOn { get; set; }
        /// <summary>
        /// True only when the list exists, has at least one entry and the first entry's due date is
        /// non-empty; later entries are never consulted.
        /// </summary>
        public bool HasDueDate { get {
                return AssignedTeamCollections is not null && AssignedTeamCollections.Count > 0 && !string.IsNullOrEmpty(AssignedTeamCollections[0].DueDate); } }
        public Color DueDateBackgroundColor
        {
            get {

                // A due date that is present but fails TryParse falls through to the neutral grey,
                // exactly as if there were no due date.
                if (HasDueDate && DateTime.TryParse(AssignedTeamCollections[0].DueDate, out var dueDate))
                {
                    // A date-only string parses to midnight, so a collection due today already
                    // counts as past here for the rest of that day.
                    if (dueDate < DateTime.Now)
                    {
                        return Color.FromArgb("#FDE4E4");
                    }
                    return Color.FromArgb("#E2ECFA");
                }
                return Color.FromArgb("#515965");
            }
        }
        /// <summary>
        /// Returns hex strings rather than Color but follows the same three-way split as the
        /// background: past date, future date, or no parsable date.
        /// </summary>
        public string DueDateTextColor {
            get {
                if (HasDueDate && DateTime.TryParse(AssignedTeamCollections[0].DueDate, out var dueDate))
                {
                    if (dueDate < DateTime.Now)
                    {
                        return "#931015";
                    }
                    return "#0D3787";
                }
                return "#515965";
            }
        }
        public int Index { get; set; }
        /// <summary>
        /// Repeats the HasDueDate checks inline; both fallbacks give the blue icon, so only a past
        /// date switches to red.
        /// </summary>
        public string DueDateIcon { get {
                if (AssignedTeamCollections is not null && AssignedTeamCollections.Count > 0 && !string.IsNullOrEmpty(AssignedTeamCollections[0].DueDate) && DateTime.TryParse(AssignedTeamCollections[0].DueDate, out var dueDate))
                {
                    if (dueDate < DateTime.Now)
                    {
                        return "calendar_check_red.png";
                    }
                    return "calendar_check_blue.png";
                }
                return "calendar_check_blue.png";
            } }
        /// <summary>
        /// Only the presence of a due date matters here, not whether it parses, so an unparsable
        /// date still gets the wider 8-unit left margin.
        /// </summary>
        public Thickness ProgressLeftMargin {
            get
            {
                if (!HasDueDate)
                {
                    return new Thickness(2,4,0,0);
                }
                return new Thickness(8,4,0,0);
            }
        }

        public string TextBasedOnDate
        {
            get {
                if (AssignedTeamCollections is not null && AssignedTeamCollections.Count > 0 && !string.IsNullOrEmpty(AssignedTeamCollections[0].DueDate) && DateTime.TryParse(AssignedTeamCollections[0].DueDate, out var dueDate))
                {
                    if (dueDate < DateTime.Now)
                    {
                        return "Overdue";
                    }
                    else
                    {
                        // A due date of 5 March 2031 yields "Due 03/05/31"; the slash in the
                        // custom format is replaced by the current culture's date separator.
                        return $"Due {dueDate:MM/dd/yy}";
                    }
                }
                return null;
            }
        }
    }
}
