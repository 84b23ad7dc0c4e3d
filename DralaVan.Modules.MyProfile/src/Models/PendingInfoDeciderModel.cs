/*
 * Holds three flags named for cancelling personal info, contact info and a checkpoint instance
 * result; each defaults to false.
 */
namespace DralaVan.Modules.MyProfile.Models
{
    public class PendingInfoDeciderModel
    {
        public bool CancelPersonalInfo { get; set; }
        public bool CancelContactInfo { get; set; }
        public bool CancelCheckpointInstanceResult { get; set; }
    }
}
