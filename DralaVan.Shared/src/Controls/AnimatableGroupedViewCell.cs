namespace DralaVan.Shared.Controls
{
    /// <summary>The cell of a directory list row (a ViewCell).</summary>
    public class AnimatableGroupedViewCell : ViewCell
    {
    }
}
