/*
 * Holds one pay stub as Newtonsoft.Json deserializes it from camelCase keys: nullable amounts,
 * earnings summaries, and name-to-amount dictionaries for deductions, taxes and partial deposits.
 * Next to that raw data it carries observable display state for five sections (take-home,
 * deductions, taxes, accruals, other earnings). Each section has a formatted list of
 * PayDetailSegmentModel text pairs, a display string and an enable flag. PayDetailSummary and
 * PayDetailSegmentModel are the element types for the raw side and the display side.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using CommunityToolkit.Mvvm.ComponentModel;


namespace DralaVan.Modules.Pay.Models;
public partial class PaystubDetailModel : ObservableObject
{
    /// <summary>
    /// A missing or null checkDate stays null here rather than becoming DateTime.MinValue.
    /// </summary>
    [JsonProperty("checkDate")]
    public DateTime? CheckDate { get; set; }

    [JsonProperty("netWages")]
    public decimal? NetWages { get; set; }

    [JsonProperty("netPay")]
    public decimal? NetPay { get; set; }

    [JsonProperty("regularPay")]
    public PayDetailSummary RegularPay { get; set; }

    [JsonProperty("totalPay")]
    public PayDetailSummary TotalPay { get; set; }

    /// <summary>
    /// Unlike the nullable amounts above, this total is a plain decimal, and so are the deduction
    /// and tax totals: a missing key leaves 0, and a JSON null makes deserialization fail.
    /// </summary>
    [JsonProperty("totalEarningsAmount")]
    public decimal TotalEarningsAmount { get; set; }

    [JsonProperty("otherEarnings")]
    public List<PayDetailSummary> OtherEarnings { get; set; }

    [JsonProperty("accruals")]
    public List<PayDetailSummary> Accruals { get; set; }

    [JsonProperty("totalDeductionsAmount")]
    public decimal TotalDeductionsAmount { get; set; }

    [JsonProperty("deductions")]
    public Dictionary<string, decimal> Deductions { get; set; }

    [JsonProperty("totalTaxesAmount")]
    public decimal TotalTaxesAmount { get; set; }

    [JsonProperty("taxes")]
    public Dictionary<string, decimal> Taxes { get; set; }

    [JsonProperty("partialDeposits")]
    public Dictionary<string, decimal> PartialDeposits { get; set; }

    /// <summary>
    /// The toolkit's source generator turns each underscored field into a public property, here
    /// TakeHomePayDisplay, that raises PropertyChanged when set; this is why the class must be
    /// partial.
    /// </summary>
    [ObservableProperty]
    private string _takeHomePayDisplay;
    [ObservableProperty]
    private ObservableCollection<PayDetailSegmentModel> _formattedPartialDeposits;
    [ObservableProperty]
    private bool _isTakeHomeLayoutEnabled;

    [ObservableProperty]
    private ObservableCollection<PayDetailSegmentModel> _formattedDeductions;
    [ObservableProperty]
    private string _deductionsDisplay;
    [ObservableProperty]
    private bool _isDeductionsLayoutEnabled;

    [ObservableProperty]
    private ObservableCollection<PayDetailSegmentModel> _formattedTaxes;
    [ObservableProperty]
    private string _taxesDisplay;
    [ObservableProperty]
    private bool _isTaxesLayoutEnabled;

    [ObservableProperty]
    private ObservableCollection<PayDetailSegmentModel> _formattedAccruals;
    [ObservableProperty]
    private string _accrualsDisplay;
    [ObservableProperty]
    private bool _isAccrualsLayoutEnabled;

    [ObservableProperty]
    private ObservableCollection<PayDetailSegmentModel> _formattedOtherEarnings;
    [ObservableProperty]
    private string _otherEarningsDisplay;
    [ObservableProperty]
    private bool _isOtherEarningsLayoutEnabled;
}

public class PayDetailSummary
{
    [JsonProperty("code")]
    public string Code { get; set; }

    [JsonProperty("rate")]
    public decimal? Rate { get; set; }

    [JsonProperty("hours")]
    public decimal? Hours { get; set; }

    [JsonProperty("amount")]
    public decimal? Amount { get; set; }
}

/// <summary>
/// Immutable key/value text pair, set once through the constructor, used as the element of every
/// formatted section list.
/// </summary>
public class PayDetailSegmentModel
{
    public PayDetailSegmentModel(string key, string value)
    {
        Key = key;
        Value = value;
    }

    public string Key { get; }
    public string Value { get; }
}
