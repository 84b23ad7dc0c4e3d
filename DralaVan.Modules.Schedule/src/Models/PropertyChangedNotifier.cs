using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Base for models whose properties announce their changes through SetProperty.
/// </summary>
public class PropertyChangedNotifier : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        return true;
    }
}
