using System.Globalization;

namespace DralaVan.Shared.Models.Pay
{
    /// <summary>
    /// One pay rate of an employee (PayrollPayRates), with its effective dates. The names follow
    /// the service's JSON; ratePercentagechange and formattedEffectiveDate are set by the pages.
    /// </summary>
    public class Payrate
    {
        static readonly CultureInfo UsCulture = new CultureInfo("en-US");

        public string payRateId { get; set; }
        public int sequence { get; set; }
        public string description { get; set; }
        public string reason { get; set; }
        public double? rate { get; set; }
        public double? annualRate { get; set; }
        public string currency { get; set; }
        public DateTime effectiveStartDate { get; set; }
        public DateTime effectiveEndDate { get; set; }
        public bool hasTransferDepartment { get; set; }
        public bool hasTransferLaborCodes { get; set; }
        public List<TransferDepartment> transferDepartments { get; set; }
        public List<TransferLaborCodes> transferLaborCodes { get; set; }

        public string ratePercentagechange { get; set; }
        public string formattedEffectiveDate { get; set; }

        public string ratePerHourFormatted => (rate ?? 0).ToString("C2", UsCulture);
        public string formattedAnnualRate => (annualRate ?? 0).ToString("C2", UsCulture);
        public string currencyFormatted => string.IsNullOrEmpty(currency) ? "USD" : currency;
    }

    public class TransferDepartment
    {
        public string code { get; set; }
        public string description { get; set; }
    }

    public class TransferLaborCodes
    {
        public string code { get; set; }
        public string description { get; set; }
    }
}
