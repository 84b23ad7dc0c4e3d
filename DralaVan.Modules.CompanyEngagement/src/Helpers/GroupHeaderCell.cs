/*
 * Sets the height of a grouped list's header row: 51 normally, or 8 when the bound
 * CategorizedGroups hides its display name.
 */
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Helpers;
public class GroupHeaderCell : ViewCell
{
    public GroupHeaderCell() : base()
    {

    }

    protected override void OnBindingContextChanged()
    {

        base.OnBindingContextChanged();

        // Reset on every rebinding so a reused cell that was shrunk to 8 does not keep that
        // height.
        this.Height = 51;
        if (BindingContext is CategorizedGroups categorizedItem)
        {
            if (!categorizedItem.IsGroupDisplayNameVisible)
            {

                this.Height = 8;
            }
        }

        // Makes the list re-measure the row after the height change.
        this.ForceUpdateSize();
    }
}
