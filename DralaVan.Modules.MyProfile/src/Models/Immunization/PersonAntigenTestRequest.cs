/*
 * Request body for an antigen test entry: type, result, date as a string, attached images, and the
 * Guids of images to remove.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.MyProfile.Models.Immunization
{
    public class PersonAntigenTestRequest
    {
        public Guid Id { get; set; }
        public string TestType { get; set; }
        public string TestResult { get; set; }
        public string TestDate { get; set; }
        /// <summary>
        /// Both lists start empty, so items can be added without a null check.
        /// </summary>
        public List<ImmunizationDocument> Images { get; set; } = new List<ImmunizationDocument>();
        public List<Guid> DeletedImages { get; set; } = new List<Guid>();
    }
}
