/*
 * Pairs a recognitions connection with the current user, as the details query's top-level fields
 * do.
 */
namespace DralaVan.Modules.Recognition.Models;

using DralaVan.Shared.Models.Recognition;

public class DetailsRecognitionModel
{
    public Connection<BadgeRecipientNode> Recognitions { get; set; }
    public UserInfo CurrentUser { get; set; }
}
