/*
 * Mutable property bag for one item in a labor category. It carries the item's labor code and
 * names, its owning category and level, optional start and end dates, a selection flag and a
 * display color.
 */
using System;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.TimeCard.Models
{
    public class CategoryItem
    {
        public int ClientId { get; set; }

        /// <summary>
        /// These ids are strings, while LaborPunchAssociation and LaborHourEntryAssociation hold
        /// LaborCategoryId and LaborCategoryItemId as Guid.
        /// </summary>
        public string LaborCategoryId { get; set; }

        public string LaborCategoryItemId { get; set; }

        public string LaborCode { get; set; }

        public string LaborCodeTagName { get; set; }
        
        public string LaborCodeName { get; set; }

        public string LaborCodeDescription { get; set; }

        public string DepartmentUid { get; set; }

        public string CategoryName { get; set; }

        public int CategoryLevel { get; set; }

        public string ParentJobId { get; set; }

        /// <summary>
        /// A null date carries no value, and nothing in this class checks that a start precedes its
        /// end.
        /// </summary>
        public DateTime? CategoryStartDate { get; set; }

        public DateTime? CategoryEndDate { get; set; }

        public DateTime? LaborCodeStartDate { get; set; }

        public DateTime? LaborCodeEndDate { get; set; }

        public bool IsSelected { get; set; }
        
        /// <summary>
        /// Color comes from Microsoft.Maui.Graphics, which ties this model to the MAUI UI layer.
        /// </summary>
        public Color LaborCodeColor { get; set; }
    }
}
