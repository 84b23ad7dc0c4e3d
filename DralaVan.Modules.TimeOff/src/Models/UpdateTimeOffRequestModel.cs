/*
 * A minimal update payload where the status travels as a string.
 */
using System;

namespace DralaVan.Modules.TimeOff.Models;

public class UpdateTimeOffRequestModel
{
    public Guid TimeOffRequestId { get; set; }

    public string Status { get; set; }

    public string Comment { get; set; }

}
