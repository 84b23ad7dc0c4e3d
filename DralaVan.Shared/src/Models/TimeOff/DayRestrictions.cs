/*
 * Defines a dated entry with an error message, and a list that wraps such entries.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeOff;

public class Day
{
    public DateTime date { get; set; }
    public string errorMessage { get; set; }
}

public class DayRestrictionsMinOrMax
{
    public List<Day> days { get; set; }
}
