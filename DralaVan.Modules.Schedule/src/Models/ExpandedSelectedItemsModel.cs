/*
 * Tracks what the user has chosen in each of seven schedule filters, each stored as an
 * ObservableCollection. A property raises PropertyChanged when its whole collection is replaced.
 * Adding or removing items is reported only by the collection's own CollectionChanged event.
 * ResetValues sets every property to a new empty collection, and the constructor calls it, so
 * after construction none of the seven is null unless a caller assigns null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DralaVan.Modules.Schedule.Models;

public class ExpandedSelectedItemsModel : INotifyPropertyChanged
{
    /// <summary>
    /// The backing member is itself an auto-property and not a field. Assigning it directly skips
    /// the notification that the public setter sends.
    /// </summary>
    private ObservableCollection<EmployeeBasicInfoMobile> _selectedEmployees { get; set; }

    public ObservableCollection<EmployeeBasicInfoMobile> SelectedEmployees
    {
        get => _selectedEmployees;
        // Sends the notification for every assignment, including when the same collection instance
        // is assigned again.
        set
        {
            _selectedEmployees = value;
            NotifyPropertyChanged(nameof(SelectedEmployees));
        }
    }

    private ObservableCollection<IdNameModel> _selectedLocations { get; set; }

    public ObservableCollection<IdNameModel> SelectedLocations
    {
        get => _selectedLocations;
        set
        {
            _selectedLocations = value;
            NotifyPropertyChanged(nameof(SelectedLocations));
        }
    }

    private ObservableCollection<IdNameModel> _selectedJobs { get; set; }

    public ObservableCollection<IdNameModel> SelectedJobs
    {
        get => _selectedJobs;
        set
        {
            _selectedJobs = value;
            NotifyPropertyChanged(nameof(SelectedJobs));
        }
    }

    private ObservableCollection<IdNameModel> _selectedDepartments { get; set; }

    public ObservableCollection<IdNameModel> SelectedDepartments
    {
        get => _selectedDepartments;
        set
        {
            _selectedDepartments = value;
            NotifyPropertyChanged(nameof(SelectedDepartments));
        }
    }
    
    private ObservableCollection<WorkSiteModel> _selectedWorksites { get; set; }

    public ObservableCollection<WorkSiteModel> SelectedWorksites
    {
        get => _selectedWorksites;
        set
        {
            _selectedWorksites = value;
            NotifyPropertyChanged(nameof(SelectedWorksites));
        }
    }
    
    private ObservableCollection<ActivityTypeBasicInfoModel> _selectedActivityTypes { get; set; }

    public ObservableCollection<ActivityTypeBasicInfoModel> SelectedActivityTypes
    {
        get => _selectedActivityTypes;
        set
        {
            _selectedActivityTypes = value;
            NotifyPropertyChanged(nameof(SelectedActivityTypes));
        }
    }
    
    private ObservableCollection<IdNameModel> _selectedWorkLocations { get; set; }

    public ObservableCollection<IdNameModel> SelectedWorkLocations
    {
        get => _selectedWorkLocations;
        set
        {
            _selectedWorkLocations = value;
            NotifyPropertyChanged(nameof(SelectedWorkLocations));
        }
    }

    /// <summary>
    /// Replaces each collection with a new instance instead of clearing it, which raises seven
    /// PropertyChanged events. Anything still holding an old collection, such as a
    /// CollectionChanged subscriber, does not see later changes until it reads the property again.
    /// </summary>
    public void ResetValues()
    {
        SelectedEmployees = new ObservableCollection<EmployeeBasicInfoMobile>();
        SelectedLocations = new ObservableCollection<IdNameModel>();
        SelectedJobs = new ObservableCollection<IdNameModel>();
        SelectedDepartments = new ObservableCollection<IdNameModel>();
        SelectedWorksites = new ObservableCollection<WorkSiteModel>();
        SelectedActivityTypes = new ObservableCollection<ActivityTypeBasicInfoModel>();
        SelectedWorkLocations = new ObservableCollection<IdNameModel>();
    }

    /// <summary>
    /// The call raises no events here, because nothing can have subscribed to PropertyChanged yet.
    /// </summary>
    public ExpandedSelectedItemsModel()
    {
        ResetValues();
    }
    
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Takes the name explicitly because each caller passes nameof, with no CallerMemberName.
    /// </summary>
    private void NotifyPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
