/*
 * Builds in code the row template for a task list: a ViewCell holding a two-column, two-row grid
 * with a stack of three labels, a chevron image and a divider line. The labels bind to the row
 * item's TaskTypeDisplay, TaskDescription, DueDateDisplay and TaskDueState, and a tap anywhere on
 * the grid runs TaskDetailsCommand, taken from the BindingContext of vwTasksAndNotifications, with
 * the row item as its parameter. Styles and colors come from FindTemplateResource, which looks in
 * the page's resources before the application's.
 */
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
    /// Each call creates a new set of controls, so rows never share views. A missing style or color
    /// key throws KeyNotFoundException while the row is being built.
    /// </summary>
    private object LoadDataTemplate()
    {
        ViewCell viewCell = new ViewCell();
        Grid grid = new Grid();
        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        StackLayout textLayout = new StackLayout();
        Label taskTypeLabel = new Label();
        Label descriptionLabel = new Label();
        Label dueDateLabel = new Label();
        SvgCachedImage imgChevronTasks = new SvgCachedImage();
        BoxView divider = new BoxView();

        // The name scope is attached to the cell, so the name "imgChevronTasks" resolves within
        // this row only. StyleId gets the same name only when it is still unset.
        NameScope nameScope = new NameScope();
        NameScope.SetNameScope(viewCell, nameScope);
        ((INameScope) nameScope).RegisterName("imgChevronTasks", imgChevronTasks);
        if (imgChevronTasks.StyleId == null)
            imgChevronTasks.StyleId = "imgChevronTasks";

        // The text column takes the remaining width and the chevron gets a fixed 20 units at the
        // right edge.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20.0, GridUnitType.Absolute) });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        // Row 1 is a fixed 2 units for the divider, and row 0 takes the remaining height.
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2.0, GridUnitType.Absolute) });

        // The row's own BindingContext is the task item, so the command is read through an
        // explicit source instead, via the path BindingContext.TaskDetailsCommand on
        // vwTasksAndNotifications.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TaskDetailsCommand", source: vwTasksAndNotifications));
        // The path "." passes the whole row item, not one of its properties, as the command
        // parameter.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGestureRecognizer.NumberOfTapsRequired = 1;
        // The recognizer sits on the grid rather than on a single child, so a tap on any part of
        // the row, divider included, fires the command.
        grid.GestureRecognizers.Add(tapGestureRecognizer);

        Grid.SetRow(textLayout, 0);
        Grid.SetColumn(textLayout, 0);
        textLayout.Margin = new Thickness(19.0, 0.0, 0.0, 0.0);
        textLayout.Orientation = StackOrientation.Vertical;

        taskTypeLabel.Margin = new Thickness(0.0, 10.0, 0.0, 0.0);
        // The AutomationId is formatted from the same value as the text; for example, "Inspection"
        // gives "TaskType Inspection".
        taskTypeLabel.SetBinding(Element.AutomationIdProperty, new Binding("TaskTypeDisplay", stringFormat: "TaskType {0}"));
        taskTypeLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("Body_Regular"));
        taskTypeLabel.SetBinding(Label.TextProperty, new Binding("TaskTypeDisplay"));
        textLayout.Children.Add(taskTypeLabel);

        descriptionLabel.Margin = new Thickness(0.0, 5.0, 0.0, 0.0);
        descriptionLabel.AutomationId = "TaskDescription";
        descriptionLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("H4"));
        descriptionLabel.SetBinding(Label.TextProperty, new Binding("TaskDescription"));
        textLayout.Children.Add(descriptionLabel);

        dueDateLabel.Margin = new Thickness(0.0, 0.0, 0.0, 10.0);
        dueDateLabel.AutomationId = "DueDateDisplay";
        dueDateLabel.SetValue(VisualElement.StyleProperty, FindTemplateResource("Body_Regular"));
        dueDateLabel.SetBinding(Label.TextProperty, new Binding("DueDateDisplay"));

        // Each of the three triggers colors the due date for one TaskDueState value. If the value
        // matches none of them, the text color stays as the Body_Regular style sets it.
        DataTrigger dueTodayOrPastDueTrigger = new DataTrigger(typeof (Label));
        dueTodayOrPastDueTrigger.Binding = new Binding("TaskDueState");
        dueTodayOrPastDueTrigger.Value = "DueTodayOrPastDue";
        dueTodayOrPastDueTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindTemplateResource("error-default") });
        dueDateLabel.Triggers.Add(dueTodayOrPastDueTrigger);

        DataTrigger dueIn10DaysOrLessTrigger = new DataTrigger(typeof (Label));
        dueIn10DaysOrLessTrigger.Binding = new Binding("TaskDueState");
        dueIn10DaysOrLessTrigger.Value = "DueIn10DaysOrLess";
        dueIn10DaysOrLessTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindTemplateResource("warning-default") });
        dueDateLabel.Triggers.Add(dueIn10DaysOrLessTrigger);

        DataTrigger dueLaterTrigger = new DataTrigger(typeof (Label));
        dueLaterTrigger.Binding = new Binding("TaskDueState");
        dueLaterTrigger.Value = "DueDateGreaterThan10Days";
        dueLaterTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindTemplateResource("fg-muted") });
        dueDateLabel.Triggers.Add(dueLaterTrigger);

        textLayout.Children.Add(dueDateLabel);
        grid.Children.Add(textLayout);

        Grid.SetRow(imgChevronTasks, 0);
        Grid.SetColumn(imgChevronTasks, 1);
        imgChevronTasks.Margin = new Thickness(0.0, 0.0, 15.0, 0.0);
        imgChevronTasks.AutomationId = "imgChevronTasks";
        imgChevronTasks.HeightRequest = 15.0;
        imgChevronTasks.HorizontalOptions = LayoutOptions.End;
        // The string "chevron_right" is turned into an image source by FFImageLoading's converter
        // rather than by the standard MAUI image converter.
        imgChevronTasks.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        imgChevronTasks.VerticalOptions = LayoutOptions.CenterAndExpand;
        imgChevronTasks.WidthRequest = 9.0;
        grid.Children.Add(imgChevronTasks);

        Grid.SetRow(divider, 1);
        // Spanning both columns makes the divider run under the text and the chevron alike.
        Grid.SetColumnSpan(divider, 2);
        divider.SetValue(BoxView.ColorProperty, FindTemplateResource("Gray100"));
        grid.Children.Add(divider);

        viewCell.View = grid;
        return viewCell;
    }

    /// <summary>
    /// Page resources are checked first, so a key defined on both the page and the application
    /// resolves to the page's value. A key found in neither throws rather than returning null, so a
    /// typo fails while the template is built instead of leaving a control unstyled.
    /// </summary>
    private object FindTemplateResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out object value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
