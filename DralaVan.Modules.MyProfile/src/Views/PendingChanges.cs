namespace DralaVan.Modules.MyProfile.Views;

public partial class PendingChanges
{
    /// <summary>The page itself under its x:Name, for the feed rows' bindings to the page's context.</summary>
    private PendingChanges vwPendingChanges;

    /// <summary>Builds a change row (PendingChanges.ChangeRowTemplate's LoadDataTemplate) for the PendingData list.</summary>
    private sealed class PendingDataItemTemplate
    {
        internal PendingChanges root;

        internal object LoadDataTemplate() => PendingChanges.LoadDataTemplate();
    }

    /// <summary>Builds a workflow feed row (CreateWorkflowFeedItemView) for the Feed list.</summary>
    private sealed class FeedItemTemplate
    {
        internal PendingChanges root;

        internal object LoadDataTemplate() => root.CreateWorkflowFeedItemView();
    }
}
