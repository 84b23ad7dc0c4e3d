using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Modules.OneOnOnes.Views;

/// <summary>
/// The named elements InitializeComponent (EditAgendaMultiChoice.InitializeComponent.cs) assigns, and what the option
/// row template (OptionRowTemplate, EditAgendaMultiChoice.OptionRowTemplate.cs) reads from the view that builds it.
/// </summary>
public partial class EditAgendaMultiChoice
{
    private EditAgendaMultiChoice VwEditAgendaMultiChoice;
    private Label MultiChoiceOptionError;
    private StackLayout AllowMultipleAnswersBlock;
    private Switch AllowMultiSelectionSwitch;
    private Label lblAllowMultipleAnswers;

    private sealed partial class OptionRowTemplate
    {
        internal EditAgendaMultiChoice root;
        internal object[] parentValues;
        internal INameScope _scope0, _scope5, _scope14, _scope24, _scope29;
    }
}
