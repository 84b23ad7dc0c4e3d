namespace DralaVan.Modules.TimeCard.Models
{
    /// <summary>
    /// The mode of the time service the TimeCardDetails page asks for (IsInDemoMode hides the
    /// employee actions). This app has no demo mode: it is off.
    /// </summary>
    public class ServiceMode
    {
        public bool IsInDemoMode { get; set; }
    }
}
