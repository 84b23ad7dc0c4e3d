using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Holds a break as a nullable start time, a nullable length and a visibility flag. Each setter
/// raises PropertyChanged so bound views refresh.
/// </summary>
public class Break : INotifyPropertyChanged
{
    DateTime? _breakStart;
    public DateTime? BreakStart
    {
        get => _breakStart;
        // Raises the event on every assignment, even when the new value equals the old one.
        set
        {
            _breakStart = value;
            NotifyPropertyChanged();
        }
    }

    double? _breakLength;
    public double? BreakLength
    {
        get => _breakLength;
        set
        {
            _breakLength = value;
            NotifyPropertyChanged();
        }
    }

    bool _isVisible = false;
    public bool IsVisible
    {
        get => _isVisible;
        set
        {
            _isVisible = value;
            NotifyPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName supplies the name of the property whose setter called this, so BreakStart's
    /// setter reports "BreakStart". When nothing is subscribed, the null check skips raising the
    /// event.
    /// </summary>
    void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
