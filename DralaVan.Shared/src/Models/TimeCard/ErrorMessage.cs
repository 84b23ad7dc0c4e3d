namespace DralaVan.Shared.Models.TimeCard
{
    /// <summary>
    /// The body of a server error (500) of the punch calls: a detail text, else the first source
    /// entry's value is shown.
    /// </summary>
    public class ErrorMessage
    {
        public string Detail { get; set; }
        public Dictionary<string, string> Source { get; set; }
    }
}
