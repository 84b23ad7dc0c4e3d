/*
 * Defines a payroll department record and a per-employee labor category group that holds a
 * category, its items and a default item id. The group derives from ObservableObject, so changes
 * to its selected item raise change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class PayrollDepartment
    {
        public long Uid { get; set; }

        /// <summary>
        /// Code is a Double, not a string, and CodeAndDescription is stored on its own rather than
        /// built from Code and Description.
        /// </summary>
        public Double Code { get; set; }

        public string Description { get; set; }

        public int ClientId { get; set; }

        public string CodeAndDescription { get; set; }

        public int Level { get; set; }

        public long ParentUid { get; set; }

        public bool IsSelected { get; set; }

        public bool IsBaseDepartment { get; set; }
    }

    public partial class LaborCategoryItemsForEmployee : ObservableObject
    {
        /// <summary>
        /// The CommunityToolkit generator creates a SelectedCategory property that raises
        /// PropertyChanged. Because this field is public, writing to it directly skips that
        /// notification.
        /// </summary>
        [ObservableProperty]
        public CategoryItem _selectedCategory;

        public Guid Id { get; set; }

        public Category Category { get; set; }

        public List<CategoryItem> CategoryItems { get; set; }

        public List<string> Categories { get; set; }

        public string DefaultLaborCategoryItemId { get; set; }
    }
}
