namespace DralaVan.Modules.TimeOff.Views.OverrideConstrols;

/// <summary>
/// A note box: an Editor that can be read-only and marks a manager's note.
/// </summary>
public class MultilineTextBox : Editor
{
    public static readonly BindableProperty ManagerNoteProperty =
        BindableProperty.Create(nameof(ManagerNote), typeof(bool), typeof(MultilineTextBox), false);

    public bool ReadOnly
    {
        get => IsReadOnly;
        set => IsReadOnly = value;
    }

    public bool ManagerNote
    {
        get => (bool)GetValue(ManagerNoteProperty);
        set => SetValue(ManagerNoteProperty, value);
    }
}
