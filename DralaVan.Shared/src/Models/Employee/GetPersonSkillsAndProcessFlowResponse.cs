/*
 * Response carrying a skills list, a tracking location, error text and a NewInstance flag, all as
 * plain settable values.
 */
namespace DralaVan.Shared.Models.Employee;

public class GetPersonSkillsAndProcessFlowResponse
{
    public string? TrackingCenterLocation { get; set; }
    public string? ErrorMessage { get; set; }
    public List<PersonSkills>? Skills { get; set; }
    public bool NewInstance { get; set; }
}
