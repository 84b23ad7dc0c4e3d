using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
    /// <summary>
    /// One federal ("FWH") or state ("SWH") tax of the employee (EmployeeTax/StateAndFederalTaxes).
    /// </summary>
    public class EmployeeTax
    {
        public string EmployeeTaxUid { get; set; }

        public string GlobalTaxUid { get; set; }

        public string Type { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string DescriptionFormatted => Type == "FWH" ? Description : $"{Code} - {Description}";
    }

    /// <summary>
    /// A withholding election of the employee (PerformApi EmployeeTaxWithholding), with the
    /// display texts of its amounts.
    /// </summary>
    public partial class EmployeeTaxWithholding : UpdateEmployeeTaxWithholding
    {
        static readonly CultureInfo UsCulture = new CultureInfo("en-US");

        public string NumberOfQualifiedDependentsFormatted => (NumberOfQualifiedDependents ?? 0).ToString();

        public string QualifiedDependentCreditFormatted => (QualifiedDependentCredit ?? 0).ToString("C2", UsCulture);

        public string NumberOfJointCustodyDependentsFormatted => (NumberOfJointCustodyDependents ?? 0).ToString();

        public string NumberOfOtherDependentsFormatted => (NumberOfOtherDependents ?? 0).ToString();

        public string OtherDependentCreditFormatted => (OtherDependentCredit ?? 0).ToString("C2", UsCulture);

        public string TotalCreditsFormatted => (TotalCredits ?? 0).ToString("C2", UsCulture);

        public string AdditionalIncomeFormatted => (AdditionalIncome ?? 0).ToString("C2", UsCulture);

        public string AdditionalDeductionFormatted => (AdditionalDeduction ?? 0).ToString("C2", UsCulture);

        public string EffectiveStartDateFormatted => EffectiveStartDate.ToString("MM/dd/yyyy");
    }

    /// <summary>
    /// Which fields a tax's withholding form has (PerformAPI GlobalTaxWithholdingForm).
    /// </summary>
    public class GlobalTaxWithholdingForm
    {
        public string GlobalTaxCode { get; set; }

        public bool HasTwoIncomes { get; set; }

        public bool HasNumberOfQualifiedDependents { get; set; }

        public bool HasQualifiedDependentCredit { get; set; }

        public decimal? QualifiedDependentCredit { get; set; }

        public bool HasNumberOfJointCustodyDependents { get; set; }

        public bool HasNumberOfOtherDependents { get; set; }

        public bool HasOtherDependentCredit { get; set; }

        public decimal? OtherDependentCredit { get; set; }

        public bool HasTotalCredits { get; set; }

        public bool HasAdditionalIncome { get; set; }

        public bool HasAdditionalDeduction { get; set; }

        public bool HasAdjustWithholding { get; set; }
    }

    /// <summary>
    /// A tax change request waiting for approval.
    /// </summary>
    public class EmployeeTaxPendingCheckpoint
    {
        public Guid? CheckpointInstanceUid { get; set; }

        public string EmployeeTaxUid { get; set; }

        public string WorkflowType { get; set; }

        public string CommitOperation { get; set; }
    }
}
