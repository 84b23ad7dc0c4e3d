/*
 * Wraps a list of time-off rules with a document identifier, a company number and audit fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DralaVan.Shared.Models.TimeOff;

public class TimeOffRulesResponseModel
{
    public string id { get; set; }
    public int companyId { get; set; }
    public List<TimeOffRule> timeOffRules { get; set; }
    public string createdBy { get; set; }
    /// <summary>
    /// This is typed object, like the action and eTag fields, so any JSON value fits; the by-fields
    /// here are strings, not Guids.
    /// </summary>
    public object createdByName { get; set; }
    public DateTime createdDate { get; set; }
    public string modifiedBy { get; set; }
    public object modifiedByName { get; set; }
    public DateTime modifiedDate { get; set; }
    public object action { get; set; }
    public object eTag { get; set; }
}
