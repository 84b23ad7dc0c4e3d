/*
 * Response pairing the active titles, held as one string, with a list of active skills.
 */
namespace DralaVan.Shared.Models.Employee;

public class GetRelatedSkillsResponse
{
    public string? ActiveTitles { get; set; }
    public List<PersonSkills>? ActiveSkills { get; set; }
}
