namespace DralaVan.Modules.ManageEmployees.Messages
{
    /// <summary>
    /// WeakReferenceMessenger message for the "ManageEmployee"/"ScrollTeam" MessagingCenter call:
    /// the manager dashboard asks the team list to scroll back to its top.
    /// </summary>
    public class ScrollTeamMessage
    {
    }
}
