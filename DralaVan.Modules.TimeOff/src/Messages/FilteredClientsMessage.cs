using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DralaVan.Modules.TimeOff.Messages;

/// <summary>
/// The client ids chosen in a client filter ("FilteredClients").
/// </summary>
public class FilteredClientsMessage : ValueChangedMessage<List<int>>
{
    public FilteredClientsMessage(List<int> value) : base(value)
    {
    }
}
