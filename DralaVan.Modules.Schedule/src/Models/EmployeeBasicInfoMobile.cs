/*
 * An employee dropdown item that can also carry a second, optional employee id. ToList wraps the
 * same instance in a one-item list.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models
{
    public class EmployeeBasicInfoMobile : DropdownModel
    {
        /// <summary>
        /// This is the only constructor, so every instance needs an id, a name and a nullable
        /// PerformEmployeeId.
        /// </summary>
        public EmployeeBasicInfoMobile(Guid id, string name, Guid? performEmployeeId) {
            Id = id;
            Name = name;
            PerformEmployeeId = performEmployeeId;
        }
        
        public Guid? PerformEmployeeId { get; set; }
        
        /// <summary>
        /// The returned list holds this same object, not a copy.
        /// </summary>
        public List<EmployeeBasicInfoMobile> ToList()
        {
            return new List<EmployeeBasicInfoMobile> { this };
        }
    }
}
