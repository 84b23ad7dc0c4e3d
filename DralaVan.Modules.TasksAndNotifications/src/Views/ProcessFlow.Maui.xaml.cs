using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

// The constructor that ProcessFlow.xaml.cs and the feed-row file lack, for ProcessFlow.Maui.xaml.
public partial class ProcessFlow : ContentPage
{
    public ProcessFlow(ProcessFlowViewModel processFlowViewModel)
    {
        InitializeComponent();
        // Each pending change is a PendingChangeRowTemplate row (field name, old value, new value), each feed step a FeedStepRowTemplate row.
        BindableLayout.SetItemTemplate(PendingChanges, new DataTemplate(new PendingChangeRowTemplate().LoadDataTemplate));
        BindableLayout.SetItemTemplate(FeedList, new DataTemplate(new FeedStepRowTemplate { _scope0 = NameScope.GetNameScope(this) }.LoadDataTemplate));
        BindingContext = processFlowViewModel;
    }

    private sealed partial class FeedStepRowTemplate
    {
        // The generated row looked resources up through its parents and names through the page's
        // scopes; here the page's own name scope holds vwProcessFlow.
        internal object[] parentValues = Array.Empty<object>();
        internal INameScope _scope0, _scope5, _scope9, _scope13, _scope49, _scope182, _scope194;
    }
}
