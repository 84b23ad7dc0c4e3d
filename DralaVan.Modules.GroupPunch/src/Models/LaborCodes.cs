using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.GroupPunch.Models;

/// <summary>One labor category of a group punch (laborcategories/detail), with its codes and the one chosen in it (SubmitGroupPunch's rows).</summary>
public partial class LaborCodes : ObservableObject
{
    public string Name { get; set; }
    public List<CategoryItem> CategoryItems { get; set; } = new();

    [ObservableProperty]
    private CategoryItem _selectedCategory;
}
