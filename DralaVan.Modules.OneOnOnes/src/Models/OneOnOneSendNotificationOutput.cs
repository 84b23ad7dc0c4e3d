/*
 * Wraps the sendNotificationEmail result so its ok flag can be read.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class OneOnOneSendNotificationOutput
{
    public OneOnOneNotificationStatus SendNotificationEmail { get; set; }
}
