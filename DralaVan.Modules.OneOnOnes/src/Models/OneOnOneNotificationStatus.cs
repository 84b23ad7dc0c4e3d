/*
 * Carries the ok flag from a notification mutation's result.
 */
namespace DralaVan.Modules.OneOnOnes.Models
{
    public class OneOnOneNotificationStatus
    {
        public bool Ok { get; set; }
    }
}
