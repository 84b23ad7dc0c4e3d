/*
 * One selectable skill for a person. Only IsSelected raises change notifications, so toggling it
 * refreshes bound views while the other fields stay static.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.Employee;

public class PersonSkills : ObservableObject
{
    private bool _isSelected;

    public int SequenceNumber { get; set; }
    public string PersonId { get; set; }
    public string Id { get; set; }
    public string Name { get; set; }
    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }
}
