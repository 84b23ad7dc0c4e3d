namespace DralaVan.Modules.MyProfile.Models
{
    /// <summary>
    /// Body of the process flow cancel (CancelPendingProcessFlowChanges): the reason typed by the user.
    /// </summary>
    public class CancelReason
    {
        public string Notes { get; set; }
    }
}
