namespace DralaVan.Modules.TimeCard.Models
{
    /// <summary>
    /// An earning code of the client, as the clientearningcodes/getemployeeearningcodes calls
    /// return it; AddPayItem lists them for the pay item.
    /// </summary>
    public class ClientEarningCode
    {
        public string ClientEarningCodeUid { get; set; }
        public string EarningCode { get; set; }
        public string ClientEarningDescription { get; set; }
        public bool IsSelected { get; set; }
    }
}
