/*
 * Holds an employee id with a full display name.
 */
using System;

namespace DralaVan.Modules.Schedule.Models;

public class FilterEmployeesModel
{
    public Guid Id { get; set; }
    public string FullName { get; set; }
}
