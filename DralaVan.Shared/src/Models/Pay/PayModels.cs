using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Pay
{
    public class NextPayDate
    {
        [JsonProperty("checkDate")]
        public DateTime CheckDate { get; set; }
    }

    /// <summary>
    /// Asks the pay-card partner for the redirect link of the signed-in employee.
    /// </summary>
    public class QuaviVoRequestModel
    {
        [JsonProperty("uniqueUserId")]
        public string UniqueUserId { get; set; }

        [JsonProperty("zallariaUserId")]
        public string ZallariaUserId { get; set; }

        [JsonProperty("employerID")]
        public int EmployerID { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("userType")]
        public UserType UserType { get; set; }
    }

    public class QuaviVoResponseModel
    {
        [JsonProperty("connectLink")]
        public string ConnectLink { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("balance")]
        public decimal? Balance { get; set; }

        [JsonProperty("payCardWalletStatus")]
        public string PayCardWalletStatus { get; set; }

        [JsonProperty("payCardWalletBalance")]
        public decimal? PayCardWalletBalance { get; set; }

        [JsonProperty("payCardWalletURL")]
        public string PayCardWalletURL { get; set; }
    }

    public class PayStubModel
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("checkDate")]
        public DateTime CheckDate { get; set; }

        [JsonProperty("processDate")]
        public DateTime? ProcessDate { get; set; }

        [JsonProperty("checkType")]
        public string CheckType { get; set; }

        public string FormattedDate => CheckDate.ToString("MM/dd/yyyy");
    }

    public class PayStubDocumentModel
    {
        [JsonProperty("uniqueId")]
        public string UniqueId { get; set; }

        [JsonProperty("filename")]
        public string Filename { get; set; }

        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        [JsonProperty("checkDate")]
        public DateTime CheckDate { get; set; }

        public string FormattedDate { get; set; }
    }
}
