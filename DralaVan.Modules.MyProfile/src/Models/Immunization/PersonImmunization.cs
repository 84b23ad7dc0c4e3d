/*
 * Represents one immunization, test, exemption or not-applicable record, with the raw server
 * fields and derived display properties. The kind of record comes from case-insensitive substring
 * checks on ItemType and ImmunizationType, plus an exact Manufacturer match. The Is and Show flags
 * built from these checks choose which dates and documents apply. Date strings are parsed with
 * DateTime.Parse and formatted through DateTimeHelper, and labels come from TextHelper or
 * ResourceHelper.
 */
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.ManageEmployees;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.MyProfile.Models.Immunization

{
    public class PersonImmunization
    {
        /// <summary>
        /// Backing field for FirstImmunizationDate; it keeps the value exactly as set, time part
        /// included.
        /// </summary>
        private string _firstImmunizationDate;
        public Guid Id { get; set; }
        public string ImmunizationType { get; set; }
        public string TestType { get; set; }
        public bool ImmunizationStatus { get; set; }
        public string TestResult { get; set; }
        public string ItemType { get; set; }
        public string Manufacturer { get; set; }
        /// <summary>
        /// A null manufacturer shows the localized "NotSelected" text, while an empty string is
        /// returned unchanged.
        /// </summary>
        public string FormattedManufacturer
        {
            get
            {
                if (Manufacturer != null)
                {
                    return Manufacturer;
                }
                return TextHelper.GetText("NotSelected");
            }
        }
        public string FirstImmunizationDate {
            get
            {
                if(_firstImmunizationDate == null)
                {
                    return _firstImmunizationDate;
                }
                // Keeps only the part before the first "T", so a value shaped like
                // "yyyy-MM-ddTHH:mm:ss" becomes "yyyy-MM-dd"; a value without "T" is returned
                // whole.
                return _firstImmunizationDate.Split("T")[0];
            }
            set
            {
                _firstImmunizationDate = value;
            } }
        public string FinalImmunizationDate { get; set; }
        public string ExemptionReason { get; set; }
        public string NotApplicableReason { get; set; }
        public string TestDate { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public List<ImmunizationDocument> Images { get; set; }
        public EmployeeInfo EmployeeInfo { get; set; }
        /// <summary>
        /// The label prefix is localized, but the "N/A" fallback is not.
        /// </summary>
        public string FormattedLastEditedDate
        {
            get
            {
                if(this.LastModifiedDate != null)
                {
                    return $"{TextHelper.GetText("LastEdited")}: {DateTimeHelper.Get_enUS_DateString((DateTime)LastModifiedDate)}";
                }
                return $"{TextHelper.GetText("LastEdited")}: N/A";
            }
        }
        public string FormattedFinalImmunizationDate
        {
            get
            {
                if (FinalImmunizationDate != null)
                {
                    // DateTime.Parse throws FormatException on text it cannot read, so a non-null
                    // date has to be parseable; a null result from the helper becomes an empty
                    // string.
                    return DateTimeHelper.Get_enUS_DateString(DateTime.Parse(FinalImmunizationDate)) ?? "";
                }
                return "N/A";
            }
        }
        public string FormattedFirstImmunizationDate
        {
            get
            {
                // This reads through the FirstImmunizationDate getter, so the time part is already
                // gone before parsing.
                if (FirstImmunizationDate != null)
                {
                    return DateTimeHelper.Get_enUS_DateString(DateTime.Parse(FirstImmunizationDate)) ?? "";
                }
                return "N/A";
            }
        }
        /// <summary>
        /// Prefers the final date and falls back to the first, since "N/A" only arises when
        /// FinalImmunizationDate is null. With no final date but a first date set, the result is
        /// the formatted first date; with neither, it is "N/A".
        /// </summary>
        public string BoosterDate
        {
            get
            {
                if(FormattedFinalImmunizationDate != "N/A")
                {
                    return FormattedFinalImmunizationDate;
                }
                return FormattedFirstImmunizationDate;
            }
        }
        public string FormattedTestDate
        {
            get
            {
                // Returns null for any record that is not a test, and for a test without a date.
                if (IsTestResult && TestDate != null)
                {
                    return DateTimeHelper.Get_enUS_DateString(DateTime.Parse(TestDate)) ?? "";
                }
                return null;
            }
        }
        /// <summary>
        /// Despite the Is prefix, this returns localized Yes or No text from ResourceHelper, not a
        /// bool.
        /// </summary>
        public string IsFullyImmunized
        {
            get
            {
                if(!ImmunizationStatus)
                {
                    return ResourceHelper.GetText("No");
                }
                return ResourceHelper.GetText("Yes");
            }
        }
        public string FormattedTestResult
        {
            get
            {
                // Only "positive", in any letter case, maps to Positive; null, empty and every
                // other value show Negative.
                if(TestResult?.ToLower() == "positive")
                {
                    return TextHelper.GetText("Positive");
                }
                return TextHelper.GetText("Negative");
            }
        }
        public bool IsPositiveResult
        {
            get
            {
                return TestResult?.ToLower() == "positive";
            }
        }
        public bool IsTestResult {
            get
            {
                // This is a substring match, so any ItemType containing "test" in any case counts,
                // such as "Antigen Test".
                return !string.IsNullOrWhiteSpace(ItemType) && ItemType.ToLower().Contains("test");
            }
        }
        public bool IsExemption
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.ImmunizationType) && this.ImmunizationType.ToLower().Contains("exemption");
            }
        }
        public bool IsBoosterOrJJ
        {
            get
            {
                // A booster is found by a substring in ImmunizationType, but the manufacturer
                // check is an exact, case-sensitive match on the whole literal.
                return (!string.IsNullOrWhiteSpace(this.ImmunizationType) 
                    && this.ImmunizationType.ToLower().Contains("booster")) 
                    || (!string.IsNullOrWhiteSpace(this.Manufacturer) && this.Manufacturer.Equals("Johnson & Johnson (J&J)"));
            }
        }
        public bool IsNotApplicable
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.ImmunizationType) && this.ImmunizationType.ToLower().Contains("not applicable");
            }
        }
        /// <summary>
        /// Documentation is hidden only for not-applicable records.
        /// </summary>
        public bool ShowDocumentation
        {
            get
            {
                return !this.IsNotApplicable;
            }
        }
        public bool IsImmunization
        {
            get
            {
                // Booster and J&J records still count as immunizations here; only ShowDates
                // separates them out.
                return !IsTestResult && !IsExemption && !IsNotApplicable;
            }
        }
        public bool ShowDates
        {
            get
            {
                // Dates show only for plain immunizations; a type of "Booster" gives
                // IsImmunization true but ShowDates false.
                return !IsBoosterOrJJ && !IsTestResult && !IsExemption && !IsNotApplicable;
            }
        }
        /// <summary>
        /// Lookup lists attached to the record; no member of this class reads them.
        /// </summary>
        public ImmunizationTypesData ImmunizationTypesData { get; set; }
    }
}
