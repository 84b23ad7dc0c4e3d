namespace DralaVan.Modules.OneOnOnes.Views;

/// <summary>
/// The named elements InitializeComponent (EditAgendaView.xaml.cs) assigns, and the text topic's
/// template (a title and description, locked once published) beside the range (EditAgendaView.RangeItemTemplate.cs)
/// and multiple-choice (EditAgendaView.PublishedQuestionTemplate.cs) ones.
/// </summary>
public partial class EditAgendaView
{
    private EditAgendaView VwEditAgenda;
    private Shared.Controls.CustomEditor EntryEdit;
    private Shared.Controls.CustomEditor DescriptionEntryEdit;

    private sealed class EditTemplateLoader
    {
        internal EditAgendaView root;

        internal object LoadDataTemplate()
        {
            var rootLayout = new StackLayout { Margin = new Thickness(16, 0, 16, 48) };
            rootLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(Models.QuestionAndNotes.IsPublished)));

            var titleAndDescription = new EditAgendaTitleAndDescription();
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.RemoveCommandProperty, new Binding("BindingContext.RemoveCommand", source: root));
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveUpCommandProperty, new Binding("BindingContext.MoveUpCommand", source: root));
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveDownCommandProperty, new Binding("BindingContext.MoveDownCommand", source: root));
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.DataChangedCommandProperty, new Binding("BindingContext.DataChangedCommand", source: root));
            rootLayout.Children.Add(titleAndDescription);
            return rootLayout;
        }
    }
}
