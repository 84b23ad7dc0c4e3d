using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Holds a name and color with a selection flag that notifies bindings when it changes. Name and
/// Color are plain properties and raise no events.
/// </summary>
public class NameColorModel : INotifyPropertyChanged
{
    public string Name { get; set; }
    public string Color { get; set; }

    /// <summary>
    /// The backing member is public. Writing to _isSelected changes IsSelected without raising
    /// PropertyChanged, so bindings would not refresh.
    /// </summary>
    public bool _isSelected { get; set; }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            _isSelected = value;
            NotifyPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName reports "IsSelected" from that setter. When no handler is attached, nothing
    /// is raised.
    /// </summary>
    void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
