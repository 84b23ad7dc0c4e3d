using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Pay.Models
{
    /// <summary>
    /// The employee's paperless consents for a year and the year's cutoff date.
    /// </summary>
    public class EmployeeConsentData
    {
        public DateTime CutoffDate { get; set; }

        public List<PaperLessOptionsModel> EmployeeConsents { get; set; }
    }
}
