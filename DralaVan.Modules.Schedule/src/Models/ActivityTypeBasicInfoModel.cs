/*
 * Describes an activity type as a dropdown item that can be selected, using the Id and Name it
 * inherits and adding its own color values. ToBaseModel wraps the same instance in a one-item
 * list.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Schedule.Models;

public class ActivityTypeBasicInfoModel : DropdownModel
{
    /// <summary>
    /// Fills Id and Name, which come from DropdownModel, and this class's own Color. ConvertedColor
    /// is left null.
    /// </summary>
    public ActivityTypeBasicInfoModel(Guid id, string name, string color)
    {
        Id = id;
        Name = name;
        Color = color;
    }

    public ActivityTypeBasicInfoModel()
    {
    }

    /// <summary>
    /// This Color is a separate member that hides DropdownModel.Color. Code that reads the item as
    /// a DropdownModel sees the base property, and neither constructor sets that one.
    /// </summary>
    public string Color { get; set; }
    public string ConvertedColor { get; set; }

    /// <summary>
    /// Returns a new list whose single element is this same object, not a copy, so selecting the
    /// item in the list also changes this instance.
    /// </summary>
    public List<DropdownModel> ToBaseModel()
    {
        return new List<DropdownModel> { this };
    }
}
