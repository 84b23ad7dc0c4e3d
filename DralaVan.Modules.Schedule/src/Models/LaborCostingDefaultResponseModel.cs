/*
 * Holds a Guid-to-Guid map that starts empty.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models;

public class LaborCostingDefaultResponseModel
{
    /// <summary>
    /// A public field and not a property, initialized to an empty dictionary so lookups work before
    /// anything is added.
    /// </summary>
    public Dictionary<Guid, Guid> Ids = new();
}
