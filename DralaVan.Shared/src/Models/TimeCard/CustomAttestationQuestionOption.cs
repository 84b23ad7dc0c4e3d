/*
 * One selectable choice of a custom question. Changing IsSelected notifies bound views. IsSelected
 * is left out of JSON, so deserialized options start unselected.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace DralaVan.Shared.Models.TimeCard;

public class CustomAttestationQuestionOption : INotifyPropertyChanged
{
    public int QuestionOptionId { get; set; }
    public string QuestionOptionText { get; set; }
    bool _isSelected { get; set; }
    [JsonIgnore]
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            _isSelected = value;
            // This is raised on every set, even when the value is unchanged.
            NotifyPropertyChanged(nameof(IsSelected));
        }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    void NotifyPropertyChanged(string propertyName)
    {
        if (PropertyChanged is not null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
}
