/*
 * Two date-filter choices numbered from 1, so the default value 0 matches neither.
 */
namespace DralaVan.Modules.TimeOff.Enums;

public enum DateFilterType
{
    SubmitDate = 1,
    TimeOffDate,
}
