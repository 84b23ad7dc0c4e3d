using System.Collections.ObjectModel;
using System.Globalization;
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
    /// <summary>
    /// Two paystubs side by side (compHistory comparePaystubs): each pay item with its amount on
    /// the earlier and the later stub, and the totals of both.
    /// </summary>
    public class ComparePayStubsData
    {
        [JsonProperty("accruals")]
        public PaystubTotalVariance Accruals { get; set; }

        [JsonProperty("accrualsDistribution")]
        public ObservableCollection<PaystubItemVariance> AccrualsDistribution { get; set; }
    }

    /// <summary>
    /// One pay item on both stubs; the variance is the later amount less the earlier one.
    /// </summary>
    public class PaystubItemVariance
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("fromPaystub")]
        public Paystub FromPaystub { get; set; }

        [JsonProperty("toPaystub")]
        public Paystub ToPaystub { get; set; }

        public string CodeToDisplay => Code;

        public decimal Variance => (ToPaystub?.Value ?? 0) - (FromPaystub?.Value ?? 0);

        public bool ShowVarianceIcon => Variance != 0;

        public bool IsPositiveVariance => Variance > 0;
    }

    /// <summary>
    /// One stub's amount of a pay item.
    /// </summary>
    public class Paystub
    {
        [JsonProperty("value")]
        public decimal Value { get; set; }

        public string ValueToDisplay => Value.ToString("C2", new CultureInfo("en-US"));
    }

    /// <summary>
    /// The totals of both stubs.
    /// </summary>
    public class PaystubTotalVariance
    {
        [JsonProperty("fromTotal")]
        public decimal FromTotal { get; set; }

        [JsonProperty("toTotal")]
        public decimal ToTotal { get; set; }

        public string FromTotalToDisplay => FromTotal.ToString("C2", new CultureInfo("en-US"));

        public string ToTotalToDisplay => ToTotal.ToString("C2", new CultureInfo("en-US"));

        public bool ShowVarianceIcon => ToTotal != FromTotal;

        public bool IsPositiveVariance => ToTotal > FromTotal;
    }
}
