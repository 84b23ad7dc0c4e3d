namespace DralaVan.Shared.Models.Celebrations;

// One upcoming birthday or work anniversary (the engage celebrations list, DralaVan.Modules.CompanyEngagement).
public class Celebration
{
    public Guid UserId { get; set; }
    public string FullName { get; set; }
    public string JobTitle { get; set; }
    public string PhotoUrl { get; set; }
    public DateTime EventDate { get; set; }
    public string DisplayDate { get; set; }
    public int WorkAnniversaryYears { get; set; }
    public string NameInitials { get; set; }
    public Color InitialsColor { get; set; }
}
