using System.Collections.Generic;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.TasksAndNotifications.Views;

#nullable disable
public partial class TasksAndNotifications : ContentPage
{
    /// <summary>
    /// Builds one list row per call; each row gets its own controls and name scope, so rows never
    /// share state.
    /// </summary>
    private object LoadDataTemplate()
    {
        ViewCell viewCell = new ViewCell();
        Grid grid2 = new Grid();
        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        StackLayout stackLayout1 = new StackLayout();
        Label label2 = new Label();
        Label label = new Label();
        Label label1 = new Label();
        SvgCachedImage imgChevronTasks = new SvgCachedImage();
        BoxView boxView = new BoxView();

        // Each cell needs its own name scope, or registering "imgChevronTasks" once per row would
        // clash.
        NameScope nameScope = new NameScope();
        NameScope.SetNameScope(viewCell, nameScope);
        ((INameScope) nameScope).RegisterName("imgChevronTasks", imgChevronTasks);
        if (imgChevronTasks.StyleId == null)
            imgChevronTasks.StyleId = "imgChevronTasks";

        // The text column takes the remaining width and the chevron gets a fixed 20 units at the
        // right edge.
        grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20.0, GridUnitType.Absolute) });
        grid2.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        // The second row is the 2-unit divider drawn by the BoxView below.
        grid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2.0, GridUnitType.Absolute) });

        // The row's binding context is the task item, so the command comes from the page's view
        // model via vwTasksAndNotifications; the tapped item itself is passed as the parameter.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TaskDetailsCommand", source: vwTasksAndNotifications));
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGestureRecognizer.NumberOfTapsRequired = 1;
        grid2.GestureRecognizers.Add(tapGestureRecognizer);

        Grid.SetRow(stackLayout1, 0);
        Grid.SetColumn(stackLayout1, 0);
        stackLayout1.Margin = new Thickness(19.0, 0.0, 0.0, 0.0);
        stackLayout1.Orientation = StackOrientation.Vertical;

        label2.Margin = new Thickness(0.0, 10.0, 0.0, 0.0);
        // Gives each row a distinct automation id, e.g. "TaskType Training" for a TaskTypeDisplay
        // of "Training".
        label2.SetBinding(Element.AutomationIdProperty, new Binding("TaskTypeDisplay", stringFormat: "TaskType {0}"));
        label2.SetValue(VisualElement.StyleProperty, FindTemplateResource("Body_Regular"));
        label2.SetBinding(Label.TextProperty, new Binding("TaskTypeDisplay"));
        stackLayout1.Children.Add(label2);

        label.Margin = new Thickness(0.0, 5.0, 0.0, 0.0);
        label.AutomationId = "TaskDescription";
        label.SetValue(VisualElement.StyleProperty, FindTemplateResource("H4"));
        label.SetBinding(Label.TextProperty, new Binding("TaskDescription"));
        stackLayout1.Children.Add(label);

        label1.Margin = new Thickness(0.0, 0.0, 0.0, 10.0);
        label1.AutomationId = "DueDateDisplay";
        label1.SetValue(VisualElement.StyleProperty, FindTemplateResource("Body_Regular"));
        label1.SetBinding(Label.TextProperty, new Binding("DueDateDisplay"));

        // TaskDueState is matched as text against these three values; any other value leaves the
        // label's default colour from Body_Regular.
        DataTrigger dataTrigger1 = new DataTrigger(typeof (Label));
        dataTrigger1.Binding = new Binding("TaskDueState");
        dataTrigger1.Value = "DueTodayOrPastDue";
        dataTrigger1.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindTemplateResource("error-default") });
        label1.Triggers.Add(dataTrigger1);

        DataTrigger dataTrigger2 = new DataTrigger(typeof (Label));
        dataTrigger2.Binding = new Binding("TaskDueState");
        dataTrigger2.Value = "DueIn10DaysOrLess";
        dataTrigger2.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindTemplateResource("warning-default") });
        label1.Triggers.Add(dataTrigger2);

        DataTrigger dataTrigger3 = new DataTrigger(typeof (Label));
        dataTrigger3.Binding = new Binding("TaskDueState");
        dataTrigger3.Value = "DueDateGreaterThan10Days";
        dataTrigger3.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindTemplateResource("fg-muted") });
        label1.Triggers.Add(dataTrigger3);

        stackLayout1.Children.Add(label1);
        grid2.Children.Add(stackLayout1);

        Grid.SetRow(imgChevronTasks, 0);
        Grid.SetColumn(imgChevronTasks, 1);
        imgChevronTasks.Margin = new Thickness(0.0, 0.0, 15.0, 0.0);
        imgChevronTasks.AutomationId = "imgChevronTasks";
        imgChevronTasks.HeightRequest = 15.0;
        imgChevronTasks.HorizontalOptions = LayoutOptions.End;
        // The chevron source goes through FFImageLoading's converter rather than MAUI's, because
        // SourceProperty belongs to CachedImage.
        imgChevronTasks.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        imgChevronTasks.VerticalOptions = LayoutOptions.CenterAndExpand;
        imgChevronTasks.WidthRequest = 9.0;
        grid2.Children.Add(imgChevronTasks);

        Grid.SetRow(boxView, 1);
        // Spans both columns so the divider runs the full row width.
        Grid.SetColumnSpan(boxView, 2);
        boxView.SetValue(BoxView.ColorProperty, FindTemplateResource("Gray100"));
        grid2.Children.Add(boxView);

        viewCell.View = grid2;
        return viewCell;
    }

    /// <summary>
    /// Looks in page resources first, then application resources, so a page key overrides an
    /// application key of the same name.
    /// </summary>
    private object FindTemplateResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out object value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        // A missing style or colour key fails while the row is built rather than leaving the value
        // unset.
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
