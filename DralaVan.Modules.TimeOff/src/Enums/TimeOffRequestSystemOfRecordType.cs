/*
 * Byte-backed list of systems that can hold a time-off request; None is 0.
 */
namespace DralaVan.Modules.TimeOff.Enums;

public enum TimeOffRequestSystemOfRecordType : byte
{
    None,
    PerformTimeOff,
    TimeOnDemand
}
