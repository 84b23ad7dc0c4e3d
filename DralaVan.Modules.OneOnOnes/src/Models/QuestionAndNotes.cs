using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.OneOnOnes.Models;

/// <summary>
/// One agenda topic of a 1-on-1 as the details and edit screens show it: the question, the
/// current user's notes and the other participant's notes.
/// </summary>
public class QuestionAndNotes : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public int? Pk { get; set; }
    public string Type { get; set; }
    public int State { get; set; }
    public int QuestionNumber { get; set; }
    public bool IsEditable { get; set; }
    public bool IsNew => Pk == null;
    public bool IsPublished => State == (int)Enums.QuestionStates.Published;
    public string OtherUserName { get; set; }
    public bool OtherUserNotesShared { get; set; }
    public NotesType OtherUserNotes { get; set; }

    private string _title;
    public string Title
    {
        get => _title;
        set { _title = value; NotifyPropertyChanged(); }
    }

    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            _description = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged(nameof(DescriptionRowHeight));
        }
    }

    public GridLength DescriptionRowHeight => string.IsNullOrEmpty(Description) ? new GridLength(0) : GridLength.Auto;

    private NotesType _currentUserNotes;
    public NotesType CurrentUserNotes
    {
        get => _currentUserNotes;
        set { _currentUserNotes = value; NotifyPropertyChanged(); }
    }
}
