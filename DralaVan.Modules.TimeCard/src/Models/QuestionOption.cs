/*
 * Represents one selectable answer to a question. The id and text come from JSON, while IsSelected
 * is left out of serialization and raises PropertyChanged so bound controls follow the selection.
 */
using System.ComponentModel;

namespace DralaVan.Modules.TimeCard.Models;

public class QuestionOption :INotifyPropertyChanged
{
    public int QuestionOptionId { get; set; }

    public string QuestionOptionText { get; set; }

    private bool _isSelected { get; set; }

    [Newtonsoft.Json.JsonIgnore]
    public bool IsSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            _isSelected = value;
            // Raised on every set, even when the value does not change.
            NotifyPropertyChanged("IsSelected");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    private void NotifyPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
