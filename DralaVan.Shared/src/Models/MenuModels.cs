using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models
{
    /// <summary>
    /// One group of the Menu tab's grouped list: its header text and its entries.
    /// </summary>
    public class MenuGroup : List<MenuItemModel>
    {
        public string GroupName { get; }

        public MenuGroup(string groupName, IEnumerable<MenuItemModel> items) : base(items)
        {
            GroupName = groupName;
        }
    }

    /// <summary>
    /// One entry of the Menu tab: the dashboard feature it opens, its title and the row layout
    /// (row height and the widths of the columns before the title).
    /// </summary>
    public class MenuItemModel
    {
        public FeatureDataModel Feature { get; set; }

        public AppFeature AppFeature => Feature?.AppFeature ?? default;

        public string Title { get; set; }

        public GridLength GridRowHeight { get; set; } = new(56);

        public GridLength PreImageColumnWidth { get; set; } = new(24);

        public GridLength ImageColumnWidth { get; set; } = new(0);

        public GridLength SpacerColumnWidth { get; set; } = new(0);

        public bool HasRightChevron { get; set; } = true;
    }
}
