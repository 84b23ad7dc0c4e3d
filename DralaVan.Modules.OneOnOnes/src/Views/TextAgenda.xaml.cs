using System.Windows.Input;
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Views;

/// <summary>
/// A text topic of the agenda: the current user's note (editable while the topic is) and the
/// other participant's note; each edit runs NotesChangedCommand with the new answer.
/// </summary>
public partial class TextAgenda : ContentView
{
    public static readonly BindableProperty NotesChangedCommandProperty =
        BindableProperty.Create(nameof(NotesChangedCommand), typeof(ICommand), typeof(TextAgenda));

    public ICommand NotesChangedCommand
    {
        get => (ICommand)GetValue(NotesChangedCommandProperty);
        set => SetValue(NotesChangedCommandProperty, value);
    }

    public TextAgenda()
    {
        InitializeComponent();
    }

    private void CurrentUserInput_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (BindingContext is not QuestionAndNotes { IsEditable: true } question
            || e.NewTextValue == ((question.CurrentUserNotes as TextNotesType)?.Answer ?? ""))
            return;

        NotesChangedCommand?.Execute(new OneOnOneNotesInput { QuestionId = question.Pk ?? -1, Answer = e.NewTextValue });
    }
}
