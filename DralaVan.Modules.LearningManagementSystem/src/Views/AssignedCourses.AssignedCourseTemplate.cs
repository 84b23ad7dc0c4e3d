/*
 * Builds the card template used for each assigned course: a tappable border that shows the course
 * name and three status sections. The bound course's flags decide which of those sections are
 * visible. Tapping runs the page's NavigateCommand with the course as its parameter.
 */
using DralaVan.Shared.Models.LearningManagmentSystem;

namespace DralaVan.Modules.LearningManagementSystem.Views;

public partial class AssignedCourses : ContentPage
{
    DataTemplate CreateAssignedCourseTemplate() => new(() =>
    {
        var tapGesture = new TapGestureRecognizer();
        // The command is found through vwAssignedCourses' BindingContext, because inside the
        // template the BindingContext is the course itself.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateCommand", source: vwAssignedCourses));
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

        var nameLabel = new Label { FontAttributes = FontAttributes.Bold };
        nameLabel.SetBinding(Label.TextProperty, nameof(AssignedCourse.Name));
        nameLabel.SetBinding(SemanticProperties.DescriptionProperty, nameof(AssignedCourse.Name));

        var overdueSection = CreateStatusSection(nameof(AssignedCourse.IsOverdue), true);
        var upcomingSection = CreateStatusSection(nameof(AssignedCourse.HasUpcomingDueDate), true);
        // Passing false leaves out the due-date label, so courses without a due date show only
        // their percent complete.
        var noDueDateSection = CreateStatusSection(nameof(AssignedCourse.NoDueDate), false);

        var content = new VerticalStackLayout
        {
            Children = { nameLabel, overdueSection, upcomingSection, noDueDateSection }
        };

        var border = new Border { Content = content };
        border.GestureRecognizers.Add(tapGesture);

        return border;
    });

    static View CreateStatusSection(string visibilityPath, bool showDueDate)
    {
        var section = new VerticalStackLayout();
        // The section is visible only while the bound boolean is true, for example IsOverdue for
        // the first section.
        section.SetBinding(IsVisibleProperty, visibilityPath);

        if (showDueDate)
        {
            var dueDateLabel = new Label();
            dueDateLabel.SetBinding(Label.TextProperty, nameof(AssignedCourse.DueDateDisplay));
            section.Children.Add(dueDateLabel);
        }

        var percentCompleteLabel = new Label();
        percentCompleteLabel.SetBinding(Label.TextProperty, nameof(AssignedCourse.PercentCompleteDisplay));
        section.Children.Add(percentCompleteLabel);

        return section;
    }
}
