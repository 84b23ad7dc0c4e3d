using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.GroupPunch.Models;

/// <summary>One labor category of a group punch, with the labor code chosen in it (SubmitGroupPunch's rows).</summary>
public class LaborCodes
{
    public string Name { get; set; }
    public CategoryItem SelectedCategory { get; set; }
}
