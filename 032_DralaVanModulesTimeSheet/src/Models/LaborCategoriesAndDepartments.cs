using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeSheet.Models;

/// <summary>
/// The employee's departments and labor categories an allocation is made from.
/// </summary>
public class LaborCategoriesAndDepartments
{
    public List<LaborCategoryItemsForEmployee> LaborCategories { get; set; } = new();

    public List<PayrollDepartment> Departments { get; set; } = new();
}

public class PayrollDepartment
{
    public long Uid { get; set; }

    public double Code { get; set; }

    public string Description { get; set; }

    public string CodeAndDescription { get; set; }

    public bool IsBaseDepartment { get; set; }

    public bool IsSelected { get; set; }
}

/// <summary>
/// One labor category with its items; SelectedCategory is the item chosen for the allocation.
/// </summary>
public partial class LaborCategoryItemsForEmployee : ObservableObject
{
    [ObservableProperty]
    private CategoryItem _selectedCategory;

    public Guid Id { get; set; }

    public Category Category { get; set; }

    public List<CategoryItem> CategoryItems { get; set; } = new();

    public string DefaultLaborCategoryItemId { get; set; }
}

public class Category
{
    public string Id { get; set; }

    public string Name { get; set; }
}

public class CategoryItem
{
    public string LaborCategoryId { get; set; }

    public string LaborCategoryItemId { get; set; }

    public string LaborCode { get; set; }

    public string LaborCodeName { get; set; }

    public bool IsSelected { get; set; }
}
