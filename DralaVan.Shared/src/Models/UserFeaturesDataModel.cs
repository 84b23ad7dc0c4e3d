/*
 * Stores a user's app feature layout in SQLite and exposes each feature for binding.
 * UserFeaturesDataModel is one row keyed by user name, with its feature list written as text into
 * FeaturesBlobbed. AppFeatureDisplay is one feature entry whose title, order, selection, lock,
 * parent and visibility raise change notifications.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared;
using DralaVan.Shared.Data.Models;
using DralaVan.Shared.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace DralaVan.Shared.Models;

public class UserFeaturesDataModel : BaseDataModel
{
    [PrimaryKey]
    public string UserName { get; set; }

    public int ClientId { get; set; }

    /// <summary>
    /// TextBlob keeps this list out of the table columns and stores it serialized in
    /// FeaturesBlobbed, so FeaturesBlobbed needs its public getter and setter for the round trip.
    /// </summary>
    [TextBlob("FeaturesBlobbed")]
    public List<AppFeatureDisplay> Features { get; set; }

    public string FeaturesBlobbed { get; set; }
}

public partial class AppFeatureDisplay : ObservableObject
{
	/// <summary>
	/// isVisible sets IsSelected, and IsVisibleInSettings starts as the opposite of isChild. For
	/// example, (feature, "Time", 2, true, true) gives IsSelected true, IsChild true,
	/// IsVisibleInSettings false, IsLocked false, an empty ParentName and ChildSortOrder 0.
	/// </summary>
	public AppFeatureDisplay(AppFeature feature, string title, int sortOrder, bool isVisible, bool isChild, bool isLocked = false, string parentName = "", int childSortOrder = 0)
	{
		Feature = feature;
		SortOrder = sortOrder;
		IsSelected = isVisible;
		Title = title;
		IsChild = isChild;
		IsLocked = isLocked;
		ParentName = parentName;
		ChildSortOrder = childSortOrder;

		IsVisibleInSettings = !isChild;
	}

	/// <summary>
	/// Plain auto-property, so changing Feature raises no change notification, unlike the generated
	/// properties below.
	/// </summary>
	public AppFeature Feature { get; set; }

	[ObservableProperty]
	private string _title;

	[ObservableProperty]
	private bool _isChild;

    [ObservableProperty]
    private int _childSortOrder;

    [ObservableProperty]
    private string _parentName;

    [ObservableProperty]
    private bool _isLocked;

    [ObservableProperty]
    private int _sortOrder;

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private bool _isVisibleInSettings;

	private bool _isBeingDragged;

    /// <summary>
    /// Written by hand with SetProperty, which raises PropertyChanged only when the value changes.
    /// [Ignore] keeps SQLite from mapping it.
    /// </summary>
    [Ignore]
    public bool IsBeingDragged
    {
        get => _isBeingDragged;
        set => SetProperty(ref _isBeingDragged, value);
    }

    private bool _isBeingDraggedOver;

    [Ignore]
    public bool IsBeingDraggedOver
    {
        get => _isBeingDraggedOver;
        set => SetProperty(ref _isBeingDraggedOver, value);
    }
}
