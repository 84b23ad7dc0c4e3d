/*
 * Maps acknowledgment details to TimeOffAcknowledgement, turning both ids into strings and copying
 * the acknowledgment text unchanged.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Interfaces;
namespace DralaVan.Modules.TimeOff.Mapping;

public class TimeOffAcknowledgmentMapper : IMapper<AcknowledgmentDetails, TimeOffAcknowledgement>
{
    public TimeOffAcknowledgement Map(AcknowledgmentDetails from)
    {
        return new TimeOffAcknowledgement
        {
            AcknowledgmentId = from.AcknowledgmentId.ToString(),
            TimeOffRequestId = from.TimeOffRequestId.ToString(),
            Acknowledgment = from.Acknowledgment
        };
    }
}
