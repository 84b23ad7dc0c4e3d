/*
 * Builds a two-tab header above two stacked content panes, and drives every switch through
 * bindings to the page's view model rather than through handlers. Tapping any tab caption or
 * underline runs the view model's swap command. The IsNotificationsShowing flag then shows either
 * the tasks pane or the notifications pane. Inside each pane, HasTasks or HasNotifications chooses
 * between an empty-state view and a pull-to-refresh list. All paths are relative, so they resolve
 * only once the inherited BindingContext is that view model.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class TasksAndNotifications
{
    private View CreateTabsAndListsLayout()
    {
        // Column 0 is the tasks tab and column 1 the notifications tab. Row 0 holds the captions
        // and row 1 the 2-unit indicator strips under them.
        var tabs = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() },
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
        };

        var tasksTab = new Label { Text = "Tasks", HorizontalTextAlignment = TextAlignment.Center };
        var tasksTabIndicator = new BoxView { HeightRequest = 2 };
        var notificationsTab = new Label { Text = "Notifications", HorizontalTextAlignment = TextAlignment.Center };
        var notificationsTabIndicator = new BoxView { HeightRequest = 2 };

        // All four elements get the same parameterless command, so the view model is not told
        // which tab was tapped.
        AddSwapTabsGesture(tasksTab);
        AddSwapTabsGesture(tasksTabIndicator);
        AddSwapTabsGesture(notificationsTab);
        AddSwapTabsGesture(notificationsTabIndicator);

        tabs.Add(tasksTab, 0, 0);
        tabs.Add(tasksTabIndicator, 0, 1);
        tabs.Add(notificationsTab, 1, 0);
        tabs.Add(notificationsTabIndicator, 1, 1);

        var tasksContent = new Grid();
        // The tasks pane is visible by default and hidden only while IsNotificationsShowing is
        // true. The notifications pane binds IsVisible to that same flag, so the two panes in the
        // shared cell show one at a time.
        var tasksHidden = new DataTrigger(typeof(Grid))
        {
            Binding = new Binding(nameof(TasksAndNotificationsViewModel.IsNotificationsShowing)),
            Value = true
        };
        tasksHidden.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        tasksContent.Triggers.Add(tasksHidden);

        var tasksEmptyState = new ContentView();
        // The empty state's own BindingContext is rebound to TasksRefreshObj below, so a plain
        // path would resolve against that object. Taking the source from tasksContent's
        // BindingContext reaches HasTasks on the page view model instead.
        var tasksEmptyHidden = new DataTrigger(typeof(ContentView))
        {
            Binding = new Binding("BindingContext." + nameof(TasksAndNotificationsViewModel.HasTasks), source: tasksContent),
            Value = true
        };
        tasksEmptyHidden.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        tasksEmptyState.Triggers.Add(tasksEmptyHidden);
        tasksEmptyState.SetBinding(BindingContextProperty, nameof(TasksAndNotificationsViewModel.TasksRefreshObj));

        var tasksRefreshView = new RefreshView();
        tasksRefreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(TasksAndNotificationsViewModel.IsRefreshingTasks));
        // This is the exact complement of the empty-state trigger. When HasTasks is false, only
        // the empty state shows, and neither the list nor pull-to-refresh is available.
        tasksRefreshView.SetBinding(VisualElement.IsVisibleProperty, nameof(TasksAndNotificationsViewModel.HasTasks));
        var tasksCollection = new CollectionView();
        tasksCollection.SetBinding(ItemsView.ItemsSourceProperty, nameof(TasksAndNotificationsViewModel.TasksList));
        tasksRefreshView.Content = tasksCollection;
        tasksRefreshView.SetBinding(RefreshView.CommandProperty, nameof(TasksAndNotificationsViewModel.RefreshTasksCommand));

        // The refresh view, added second, draws over the empty state, though the two flags keep
        // only one of them visible.
        tasksContent.Add(tasksEmptyState);
        tasksContent.Add(tasksRefreshView);

        var notificationsContent = new Grid();
        notificationsContent.SetBinding(VisualElement.IsVisibleProperty, nameof(TasksAndNotificationsViewModel.IsNotificationsShowing));

        var notificationsEmptyState = new ContentView();
        // This mirrors the tasks pane: sourcing from notificationsContent bypasses the
        // NotificationsRefreshObj context set below.
        var notificationsEmptyHidden = new DataTrigger(typeof(ContentView))
        {
            Binding = new Binding("BindingContext." + nameof(TasksAndNotificationsViewModel.HasNotifications), source: notificationsContent),
            Value = true
        };
        notificationsEmptyHidden.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        notificationsEmptyState.Triggers.Add(notificationsEmptyHidden);
        notificationsEmptyState.SetBinding(BindingContextProperty, nameof(TasksAndNotificationsViewModel.NotificationsRefreshObj));

        var notificationsRefreshView = new RefreshView();
        notificationsRefreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(TasksAndNotificationsViewModel.IsRefreshingNotifications));
        notificationsRefreshView.SetBinding(VisualElement.IsVisibleProperty, nameof(TasksAndNotificationsViewModel.HasNotifications));
        var notificationsCollection = new CollectionView();
        notificationsCollection.SetBinding(ItemsView.ItemsSourceProperty, nameof(TasksAndNotificationsViewModel.NotificationsList));
        notificationsRefreshView.Content = notificationsCollection;
        notificationsRefreshView.SetBinding(RefreshView.CommandProperty, nameof(TasksAndNotificationsViewModel.RefreshNotificationsCommand));

        notificationsContent.Add(notificationsEmptyState);
        notificationsContent.Add(notificationsRefreshView);

        // Row 0 sizes to the tab header, and the star row gives both overlapping panes all the
        // remaining height.
        var layout = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
        };
        layout.Add(tabs, 0, 0);
        layout.Add(tasksContent, 0, 1);
        layout.Add(notificationsContent, 0, 1);
        return layout;
    }

    private static void AddSwapTabsGesture(View view)
    {
        var tap = new TapGestureRecognizer();
        // The binding has no explicit source, so it resolves against the BindingContext the
        // recognizer takes from the view it is attached to.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(TasksAndNotificationsViewModel.SwapTabsCommand));
        view.GestureRecognizers.Add(tap);
    }
}
