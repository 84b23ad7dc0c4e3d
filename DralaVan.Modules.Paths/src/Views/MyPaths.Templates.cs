using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.Paths.Views;

/// <summary>
/// Joins the item templates the page builds (Create*Template) to the methods that build them, and
/// gives the nested template builders (InProgressPathTemplate, CompletedPathTemplate) the page they look resources and names up in.
/// </summary>
public partial class MyPaths
{
    private object CreateInProgressPathTemplate() => new InProgressPathTemplate(this).LoadDataTemplate();

    private object CreateCompletedPathTemplate() => new CompletedPathTemplate(this).LoadDataTemplate();

    private object CreateManagerNonToolkitTemplate() => LoadCollectionTemplate();

    private object CreateManagerToolkitTemplate() => CreateCollectionItemTemplate().CreateContent();

    private object CreateNonManagerTemplate() => LoadDataTemplate();

    /// <summary>The page holds no loader views to animate once the data has come.</summary>
    private static void AnimateLoaders()
    {
    }

    private sealed partial class InProgressPathTemplate
    {
        private readonly object[] parentValues;
        private readonly ContentView contentArea;

        public InProgressPathTemplate(MyPaths page)
        {
            parentValues = new object[] { page };
            contentArea = page.ContentAreaCurrent;
        }
    }

    private sealed partial class CompletedPathTemplate
    {
        private readonly object[] parentValues;
        private readonly INameScope _scope183, _scope180, _scope179, _scope174, _scope169, _scope25, _scope9;
        private readonly INameScope _scope0 = new NameScope();

        public CompletedPathTemplate(MyPaths page)
        {
            parentValues = new object[] { page };
            _scope0.RegisterName("ContentAreaCompleted", page.ContentAreaCompleted);
        }
    }
}
