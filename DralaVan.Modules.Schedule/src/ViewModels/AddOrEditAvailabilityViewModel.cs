/*
 * Drives the screen for creating, editing and deleting an availability, either as a single weekly
 * slot or as a custom entry with optional repeats. Shell navigation passes the existing
 * AvailabilityModel in through the "availabilityModel" query key, and OnNavigatedTo must then run
 * to build the picker lists, prefill every field from that model and clear the change flag. Every
 * user-editable setter raises HasSomethingChanged, which PerformBack checks before leaving. Saving
 * runs a session check, then validation, then PopulateAvailabilityCreateModel and SaveAsync in
 * that order, and shows server errors as toasts. Deleting runs the same session check and a
 * confirmation, then deletes either one entry or its repeated series.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Http;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

[QueryProperty(nameof(Availability), "availabilityModel")]
public partial class AddOrEditAvailabilityViewModel : ViewModelBase
{
    /// <summary>
    /// These defaults are parsed with the "hh:mm tt" pattern under the invariant culture, so they
    /// must keep a two-digit hour and an AM or PM marker, or ParseExact throws during prefill.
    /// </summary>
    public const string DefaultStartTime = "09:00 AM";
    public const string DefaultEndTime = "05:00 PM";
    private readonly ILogger _logger;
    private readonly IToast _toastHelper;
    private readonly IActivityIndicator? _activityIndicator;
    /// <summary>
    /// These are the backing fields of the hand-written properties below.
    /// PopulateAvailabilityCreateModel reads these fields directly rather than the properties.
    /// </summary>
    private LocalizedEnum _selectedAvailabilityType;
    private LocalizedEnum _selectedStartDay;
    private DateTime _selectedWeeklyStartTime;
    private DateTime _selectedWeeklyEndTime;
    private string _titleCustomAvailability;
    private DateTime _selectedStartTimeCustomAvailability;
    private DateTime _selectedEndTimeCustomAvailability;
    private DateTime _customAvailabiltyStartDate;
    private DateTime _customAvailabiltyEndDate;
    private LocalizedEnum _selectedRepeatOption;
    private string _note;
    
    /// <summary>
    /// The toolkit generates a public property for each [ObservableProperty] field, for example
    /// IsInEditMode from _isInEditMode. The assignments in this class go through those generated
    /// properties so that change notifications are raised.
    /// </summary>
    [ObservableProperty] public bool _isInEditMode;
    
    [ObservableProperty] public bool _isDeleteButtonVisible;

    [ObservableProperty] public AvailabilityModel _availability;
    /// <summary>
    /// Set to the local date on each navigation. It is the lower bound that the date pickers bind
    /// to.
    /// </summary>
    [ObservableProperty] public DateTime _minAllowedDate;
    /// <summary>
    /// Holds the seven day toggles for a weekly custom repeat. It is indexed by the numeric value
    /// of DaysOfWeek, both when it is prefilled and when the save model is built.
    /// </summary>
    [ObservableProperty] public ObservableCollection<LocalizedEnum> _weekDaysCustomAvailability;
    [ObservableProperty] public ObservableCollection<LocalizedEnum> _repeatOptions;
    [ObservableProperty] public ObservableCollection<LocalizedEnum> _availabilityTypes;
    [ObservableProperty] public ObservableCollection<LocalizedEnum> _startDays;
    [ObservableProperty] public bool _isSelectedStartDayVisible;
    /// <summary>
    /// Every setter sets this flag, including the setters run during prefill, so OnNavigatedTo
    /// resets it afterwards. Otherwise leaving an untouched form would still ask to discard
    /// changes.
    /// </summary>
    [ObservableProperty] public bool _hasSomethingChanged;
    /// <summary>
    /// Written only by ValidateAvailabilityModel, and read by SaveAvailability straight after
    /// validation.
    /// </summary>
    [ObservableProperty] public bool _hasErrors;
   

    public ICommand GoBackCommand { get; }
    public ICommand SaveCommand { get; }
    public ICommand ClearOptionCommand { get; private set; }
    public ICommand DeleteCommand { get; }
    /// <summary>
    /// Bound to the day toggles. Its parameter is the tapped day, whose Key is used as the index
    /// into WeekDaysCustomAvailability.
    /// </summary>
    public ICommand SelectDayCustomAvailabilityCommand { get; set; }

    public LocalizedEnum SelectedAvailabilityType
    {
        get => _selectedAvailabilityType;
        set
        {
            // The result of SetProperty is ignored, so the change flag becomes true on every
            // assignment, even when the new value equals the old one.
            SetProperty(ref _selectedAvailabilityType, value);
            HasSomethingChanged = true;
        }
    }

    public LocalizedEnum SelectedStartDay
    {
        get => _selectedStartDay;
        set
        {
            SetProperty(ref _selectedStartDay, value);
            // The visibility flag follows the selection, so clearing the start day to null also
            // hides whatever depends on it.
            IsSelectedStartDayVisible = value != null;
            HasSomethingChanged = true;
        }
    }

    public DateTime SelectedWeeklyStartTime
    {
        get => _selectedWeeklyStartTime;
        set
        {
            SetProperty(ref _selectedWeeklyStartTime, value);
            HasSomethingChanged = true;
        }
    }

    public DateTime SelectedWeeklyEndTime
    {
        get => _selectedWeeklyEndTime;
        set
        {
            SetProperty(ref _selectedWeeklyEndTime, value);
            HasSomethingChanged = true;
        }
    }

    public string TitleCustomAvailability
    {
        get => _titleCustomAvailability;
        set
        {
            SetProperty(ref _titleCustomAvailability, value);
            HasSomethingChanged = true;
        }
    }

    public DateTime SelectedStartTimeCustomAvailability
    {
        get => _selectedStartTimeCustomAvailability;
        set
        {
            SetProperty(ref _selectedStartTimeCustomAvailability, value);
            HasSomethingChanged = true;
        }
    }

    public DateTime SelectedEndTimeCustomAvailability
    {
        get => _selectedEndTimeCustomAvailability;
        set
        {
            SetProperty(ref _selectedEndTimeCustomAvailability, value);
            HasSomethingChanged = true;
        }
    }

    public DateTime CustomAvailabiltyStartDate
    {
        get => _customAvailabiltyStartDate;
        set
        {
            SetProperty(ref _customAvailabiltyStartDate, value);
            HasSomethingChanged = true;
        }
    }

    public DateTime CustomAvailabiltyEndDate
    {
        get => _customAvailabiltyEndDate;
        set
        {
            SetProperty(ref _customAvailabiltyEndDate, value);
            HasSomethingChanged = true;
        }
    }

    public LocalizedEnum SelectedRepeatOption
    {
        get => _selectedRepeatOption;
        set
        {
            SetProperty(ref _selectedRepeatOption, value);
            HasSomethingChanged = true;
        }
    }

    public string Note
    {
        get => _note;
        set
        {
            SetProperty(ref _note, value);
            HasSomethingChanged = true;
        }
    }

    /// <summary>
    /// Commands are created once here. The async handlers behind them are async void, so any
    /// exception must be caught inside the handler itself, which each one does.
    /// </summary>
    public AddOrEditAvailabilityViewModel(ILogger logger, IToast toast,
        IActivityIndicator activityIndicator)
    {
        _logger = logger;
        _toastHelper = toast;
        _activityIndicator = activityIndicator;
        GoBackCommand = new Command(() => { PerformBack(); });
        SaveCommand = new Command(SaveAvailability);
        DeleteCommand = new Command(DeleteAvailability);
        SelectDayCustomAvailabilityCommand = new Command<LocalizedEnum>(SelectDayCustomAvailability);
        _logger.TrackEvent("Add/Edit Availability screen loaded");
    }

    /// <summary>
    /// Leaves at once when nothing has changed. Otherwise it asks the user, and answering No keeps
    /// the page open with its edits intact.
    /// </summary>
    private async void PerformBack()
    {
        if (HasSomethingChanged)
        {
            var discardChanges = await Application.Current.MainPage.DisplayAlert(
                TextHelper.GetText("DiscardRule"),
                TextHelper.GetText("DiscardAvailabilityMessage"), 
                TextHelper.GetText("Yes"),
                TextHelper.GetText("No"));

            if (discardChanges)
            {
                await GoBack();
            }  
        }
        else
        {
            await GoBack();
        }
    }

    /// <summary>
    /// Shows a single-button alert with no title, using the localized text found by the given key.
    /// The returned task completes when the user dismisses it.
    /// </summary>
    public async Task DisplayWarningMessage(string key)
    {
        await Application.Current.MainPage.DisplayAlert(
            null,
            TextHelper.GetText(key),
            TextHelper.GetText("Cancel"));
    }

    /// <summary>
    /// Must run after Availability has been set by navigation, because every line reads it. A null
    /// Id means a new entry, which turns off edit mode, leaves the start day unset and hides the
    /// delete button. Any failure is logged and the spinner is still hidden.
    /// </summary>
    public async void OnNavigatedTo()
    {
        try
        {
            _activityIndicator.ShowActivityIndicator();

            // Edit mode is decided only by whether the model already has a server Id.
            IsInEditMode = Availability.Id != null;
            AvailabilityTypes = GetAvailabilityTypeLocalizedText();

            // Custom entries preselect the Custom type, and all other entries preselect Weekly.
            SelectedAvailabilityType = Availability.IsCustomAvailability
                ? AvailabilityTypes.FirstOrDefault(x => x.Key == (int)AvailabilityType.Custom)
                : AvailabilityTypes.FirstOrDefault(x => x.Key == (int)AvailabilityType.Weekly);

            StartDays = GetStartDayLocalizedText();
            // Prefill weekly values from the existing availability
            // Weekly availability
            SelectedStartDay = Availability.Id == null
                ? null
                : StartDays.FirstOrDefault(x =>
                    x.Value.Equals(Enum.GetName(typeof(DayOfWeek), Availability.StartAt.DayOfWeek),
                        StringComparison.InvariantCultureIgnoreCase));
            // DateTime.MinValue marks an unset time, in which case today's date with the default
            // time is used. Only the time-of-day part is used when the model is built.
            SelectedWeeklyStartTime = Availability.StartAt == DateTime.MinValue
                ? DateTime.ParseExact(DefaultStartTime, "hh:mm tt", CultureInfo.InvariantCulture) // Today at 9 AM
                : Availability.StartAt;
            SelectedWeeklyEndTime = Availability.EndAt == DateTime.MinValue
                ? DateTime.ParseExact(DefaultEndTime, "hh:mm tt", CultureInfo.InvariantCulture) // Today at 5 PM
                : Availability.EndAt;


            // Custom availability
            SelectedStartTimeCustomAvailability = Availability.StartAt == DateTime.MinValue
                ? DateTime.ParseExact(DefaultStartTime, "hh:mm tt", CultureInfo.InvariantCulture) // Today at 9 AM
                : Availability.StartAt;
            SelectedEndTimeCustomAvailability = Availability.EndAt == DateTime.MinValue
                ? DateTime.ParseExact(DefaultEndTime, "hh:mm tt", CultureInfo.InvariantCulture) // Today at 5 PM
                : Availability.EndAt;
            // A new entry's start date defaults to today's UTC date. An existing entry keeps only
            // the date part of StartAt.
            CustomAvailabiltyStartDate = Availability.StartAt == DateTime.MinValue
                ? DateTime.UtcNow.Date
                : Availability.StartAt.Date;
            // Reads the backing field set just above, so a new entry's end date equals its start
            // date.
            CustomAvailabiltyEndDate = Availability.EndAt == DateTime.MinValue
                ? _customAvailabiltyStartDate
                : Availability.EndAt.Date;
            MinAllowedDate = DateTime.Today;
            TitleCustomAvailability = Availability.Title;
            Note = Availability.Notes;

            RepeatOptions = GetRepeatOptionLocalizedText();
            // Without a stored pattern, the first option in enum value order is selected.
            // Otherwise the option whose key equals the stored pattern id is selected, and no
            // match leaves null.
            SelectedRepeatOption = Availability.RepeatPatternId == null
                ? RepeatOptions.FirstOrDefault()
                : RepeatOptions.FirstOrDefault(x => x.Key == Availability.RepeatPatternId.Value);

            // Passing Custom makes the labels the first three characters of each localized day
            // name, so each name must be at least three characters long.
            WeekDaysCustomAvailability = GetStartDayLocalizedText(AvailabilityType.Custom);
            IsDeleteButtonVisible = Availability.Id != null;
            // Runs after all the prefill setters above and before the awaited load below, which
            // assigns only a generated property and so leaves this flag false.
            HasSomethingChanged = false;

            // Load the repeated availability to prefill its selected week days.
            if (Availability.RepeatedAvailabilityId != null && Availability.IsCustomAvailability &&
                Availability.RepeatPatternId == 2)
            {
                // If the request fails, this yields an empty model whose day values are the
                // defaults.
                var repeatedAvailability = await GetAvailabilityById(Availability.RepeatedAvailabilityId.Value);
                // The copy holds the same LocalizedEnum objects, so setting IsSelected also
                // changes the items of the current collection. Positions 0 to 6 are assumed to run
                // from Monday to Sunday.
                var weekDaysCopy = new ObservableCollection<LocalizedEnum>(WeekDaysCustomAvailability);
                weekDaysCopy[0].IsSelected = repeatedAvailability.Monday;
                weekDaysCopy[1].IsSelected = repeatedAvailability.Tuesday;
                weekDaysCopy[2].IsSelected = repeatedAvailability.Wednesday;
                weekDaysCopy[3].IsSelected = repeatedAvailability.Thursday;
                weekDaysCopy[4].IsSelected = repeatedAvailability.Friday;
                weekDaysCopy[5].IsSelected = repeatedAvailability.Saturday;
                weekDaysCopy[6].IsSelected = repeatedAvailability.Sunday;
                // Triggers observable property change
                WeekDaysCustomAvailability = weekDaysCopy;
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            _activityIndicator.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Returns a new empty AvailabilityModel instead of null, both on a non-success status and on
    /// an exception, so callers can read its members without a null check.
    /// </summary>
    public async Task<AvailabilityModel> GetAvailabilityById(long id)
    {
        try
        {
            var response = await ScheduleManager.GetTalvivanService().GetAvailabilityById(id);
            if (response.IsSuccessStatusCode)
            {
                return await ServiceHelper<AvailabilityModel>.ReadResponse(response);
            }

            return new AvailabilityModel();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            return new AvailabilityModel();
        }
    }

    /// <summary>
    /// Builds one entry per AvailabilityType value. Key is the numeric value, Value is the member
    /// name, and LocalizedText is looked up with the member name as the key.
    /// </summary>
    private ObservableCollection<LocalizedEnum> GetAvailabilityTypeLocalizedText()
    {
        return new ObservableCollection<LocalizedEnum>(Enum.GetValues(typeof(AvailabilityType)).Cast<AvailabilityType>().ToList()
            .Select(item => new LocalizedEnum
            {
                Key = (int)item,
                Value = Enum.GetName(typeof(AvailabilityType), item),
                LocalizedText = TextHelper.GetText(item.ToString())
            }).ToList());
    }

    /// <summary>
    /// The items are ordered by enum value, and both the index-based access to
    /// WeekDaysCustomAvailability and AddDays with the Key depend on that order.
    /// </summary>
    private ObservableCollection<LocalizedEnum> GetStartDayLocalizedText(
        AvailabilityType type = AvailabilityType.Weekly)
    {
        return new ObservableCollection<LocalizedEnum>(Enum.GetValues(typeof(DaysOfWeek)).Cast<DaysOfWeek>().ToList()
            .Select(value => new LocalizedEnum
            {
                Key = (int)value,
                Value = Enum.GetName(typeof(DaysOfWeek), value),
                LocalizedText = type == AvailabilityType.Weekly
                    ? TextHelper.GetText(value.ToString())
                    : TextHelper.GetText(value.ToString()).Substring(0, 3)
            }).ToList());
    }

    /// <summary>
    /// Produces the repeat choices in enum value order, which is why FirstOrDefault in
    /// OnNavigatedTo picks the lowest-valued option.
    /// </summary>
    private ObservableCollection<LocalizedEnum> GetRepeatOptionLocalizedText()
    {
        return new ObservableCollection<LocalizedEnum>(Enum.GetValues(typeof(RepeatOption)).Cast<RepeatOption>().ToList()
            .Select(value => new LocalizedEnum
            {
                Key = (int)value,
                Value = Enum.GetName(typeof(RepeatOption), value),
                LocalizedText = TextHelper.GetText(value.ToString())
            }).ToList());
    }

    /// <summary>
    /// Turns the form state into the request body. IsRepeated is true for every weekly slot, and
    /// for custom entries whose repeat option is anything other than Never. A weekly slot always
    /// sets RepeatEndNever to true, and a repeating custom entry always sets it to false.
    /// </summary>
    private AvailabilityCreateModel PopulateAvailabilityCreateModel()
    {
        var currentUtcTime = DateTime.UtcNow;
        // Anchors weekly slots to the current UTC week, starting from the date WeekStartDate
        // returns for Monday.
        var startOfWeek = currentUtcTime.Date.WeekStartDate(DayOfWeek.Monday);
        var model = new AvailabilityCreateModel
        {
            EmployeeId = ScheduleManager.GetUserSettings().EmployeeId,
            IsCustom = _selectedAvailabilityType.Key == (int)AvailabilityType.Custom, // Repeated availability
            IsRepeated = _selectedAvailabilityType.Key == (int)AvailabilityType.Weekly || _selectedRepeatOption.Key !=
                (int)RepeatPatternOption.Never
        };
        if (_selectedAvailabilityType.Key == (int)AvailabilityType.Weekly)
        {
            // The start day's Key is the number of days after the week start. For example, with a
            // Monday 10th anchor and a Key of 2, StartAt becomes Wednesday 12th plus the chosen
            // start time.
            model.StartAt = startOfWeek.AddDays(_selectedStartDay.Key).Date
                .Add(_selectedWeeklyStartTime.TimeOfDay);
            model.EndAt = startOfWeek.AddDays(_selectedStartDay.Key).Date.Add(_selectedWeeklyEndTime.TimeOfDay);

            // Exactly one weekday flag matches the selected start day, so a weekly slot repeats on
            // that single day.
            model.Repeat = new RepeatModel
            {
                RepeatEndNever = !(_selectedAvailabilityType.Key == (int)AvailabilityType.Custom),
                RepeatType = (int)RepeatPatternOption.Weekly,
                Monday = _selectedStartDay?.Key == (int)DaysOfWeek.Monday,
                Tuesday = _selectedStartDay?.Key == (int)DaysOfWeek.Tuesday,
                Wednesday = _selectedStartDay?.Key == (int)DaysOfWeek.Wednesday,
                Thursday = _selectedStartDay?.Key == (int)DaysOfWeek.Thursday,
                Friday = _selectedStartDay?.Key == (int)DaysOfWeek.Friday,
                Saturday = _selectedStartDay?.Key == (int)DaysOfWeek.Saturday,
                Sunday = _selectedStartDay?.Key == (int)DaysOfWeek.Sunday
            };
        }
        else // Custom
        {
            // A custom entry uses its start date for both StartAt and EndAt, so it lies within a
            // single day. The end date is sent only as RepeatEndDate.
            var isNeverRepeat = _selectedRepeatOption.Key == (int)RepeatPatternOption.Never;
            model.StartAt = _customAvailabiltyStartDate.Date
                .Add(_selectedStartTimeCustomAvailability.TimeOfDay);
            model.EndAt = _customAvailabiltyStartDate.Date.Add(_selectedEndTimeCustomAvailability.TimeOfDay);
            model.Title = _titleCustomAvailability;
            model.Notes = _note;
            // Never sends an empty RepeatModel. For any other repeat type that is not weekly,
            // every day flag is true. For a weekly repeat, the flags copy the toggles, so ticking
            // only Monday and Friday sends just those two days.
            model.Repeat = isNeverRepeat
                ? new RepeatModel()
                : new RepeatModel
                {
                    RepeatEndNever = !(_selectedAvailabilityType.Key == (int)AvailabilityType.Custom),
                    RepeatType = _selectedRepeatOption.Key,
                    RepeatEndDate = _customAvailabiltyEndDate.Date,
                    Monday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                             WeekDaysCustomAvailability[(int)DaysOfWeek.Monday].IsSelected,
                    Tuesday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                              WeekDaysCustomAvailability[(int)DaysOfWeek.Tuesday].IsSelected,
                    Wednesday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                                WeekDaysCustomAvailability[(int)DaysOfWeek.Wednesday].IsSelected,
                    Thursday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                               WeekDaysCustomAvailability[(int)DaysOfWeek.Thursday].IsSelected,
                    Friday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                             WeekDaysCustomAvailability[(int)DaysOfWeek.Friday].IsSelected,
                    Saturday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                               WeekDaysCustomAvailability[(int)DaysOfWeek.Saturday].IsSelected,
                    Sunday = _selectedRepeatOption.Key != (int)RepeatPatternOption.Weekly ||
                             WeekDaysCustomAvailability[(int)DaysOfWeek.Sunday].IsSelected
                };
        }

        return model;
    }

    /// <summary>
    /// A missing Id means a new entry. An existing custom entry with no repeat pattern is updated
    /// by its own Id, and every other entry is updated through its series with
    /// RepeatedAvailabilityId.
    /// </summary>
    private async Task<HttpResponseMessage> SaveAsync(AvailabilityCreateModel model)
    {
        if (Availability.Id == null)
        {
            return await ScheduleManager.GetTalvivanService().CreateAvailability(model);
        }

        // Update availability request is different for repeated (all) availability
        return Availability.IsCustomAvailability && Availability.RepeatPatternId == null
            ? await ScheduleManager.GetTalvivanService().UpdateCustomAvailability(Availability.Id.Value, model)
            : await ScheduleManager.GetTalvivanService().UpdateRepeatedAvailability(Availability.RepeatedAvailabilityId!.Value, model);
    }

    /// <summary>
    /// When the session has expired, it returns without showing anything.
    /// </summary>
    private async void SaveAvailability()
    {
        try
        {
            // Check if talvivan session is expired and calls logout if required
            var isSessionExpired = await ScheduleManager.IsSessionExpired();
            if (isSessionExpired)
            {
                return;
            }
            
            // ValidateAvailabilityModel assigns HasErrors before its first await, so the check
            // below sees the result even though that method is not awaited. The warning alert
            // finishes on its own.
            ValidateAvailabilityModel();

            if (HasErrors) return;

            // The model is built before the spinner appears, so an exception in it reaches the
            // catch without showing the spinner.
            var availabilityForCreate = PopulateAvailabilityCreateModel();
            _activityIndicator?.ShowActivityIndicator();

            var response = await SaveAsync(availabilityForCreate);

            if (response.IsSuccessStatusCode)
            {
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySavedAvailability"), true);
                _logger.TrackEvent("Availability saved");
                await GoBack();
            }
            else
            {
                // Failure bodies are read as ShiftRequestsResponseModel, and each listed error is
                // logged and shown as a separate failure toast.
                var serviceResponse = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                foreach (var error in serviceResponse.Result.ErrorsOrWarnings)
                {
                    _logger.ReportError(error);
                    _toastHelper.ShowToast(error, false);
                }
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            _activityIndicator?.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Flips the tapped day's selection and assigns a new collection so that bound views refresh.
    /// Any toggle counts as a change for the discard prompt.
    /// </summary>
    private void SelectDayCustomAvailability(LocalizedEnum data)
    {
        // work on a copy so the observable property raises; we cannot mutate in place.
        var weekDaysCopy = new ObservableCollection<LocalizedEnum>(WeekDaysCustomAvailability);
        weekDaysCopy[data.Key].IsSelected = !weekDaysCopy[data.Key].IsSelected;
        WeekDaysCustomAvailability = weekDaysCopy;
        HasSomethingChanged = true;
    }

    /// <summary>
    /// Asks for confirmation only after the session check passes. Cancelling does nothing further
    /// and the page stays open.
    /// </summary>
    private async void DeleteAvailability()
    {
        try
        {
            // Check if talvivan session is expired and calls logout if required
            var isSessionExpired = await ScheduleManager.IsSessionExpired();
            if (isSessionExpired)
            {
                return;
            }

            var deleteAvailability = await Application.Current.MainPage.DisplayAlert(
                TextHelper.GetText("ConfirmationRequired"),
                TextHelper.GetText("DeleteAvailabilityMessage"),
                TextHelper.GetText("Delete"), TextHelper.GetText("Cancel"));

            if (deleteAvailability)
            {
                _activityIndicator?.ShowActivityIndicator();

                // A repeated entry is deleted as a whole series through RepeatedAvailabilityId,
                // and any other entry is deleted by its own Id.
                var response = Availability.IsRepeated
                    ? await ScheduleManager.GetTalvivanService()
                        .DeleteRepeatedAvailability(Availability.RepeatedAvailabilityId!.Value)
                    : await ScheduleManager.GetTalvivanService().DeleteAvailability(Availability.Id!.Value);

                if (response.IsSuccessStatusCode)
                {
                    _activityIndicator?.HideActivityIndicator();
                    _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyDeletedAvailability"), true);
                    _logger.TrackEvent("Availability deleted");
                    await GoBack();
                }
                else
                {
                    // Unlike the save path, this one tolerates a missing Result or error list and
                    // then shows no toast at all.
                    var errorResponse = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                    var error = errorResponse.Result?.ErrorsOrWarnings;
                    if (error != null)
                    {
                        foreach (var e in error)
                        {
                            _logger.ReportError(e);
                            _toastHelper.ShowToast(e, false);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            _activityIndicator.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Decides HasErrors synchronously before awaiting any alert. Weekly slots fail when the start
    /// time of day is later than the end, so equal times pass, and they also fail when no start day
    /// is picked, with the time check reported first. Custom entries with a weekly repeat need at
    /// least one ticked day. Every other custom entry passes.
    /// </summary>
    private async void ValidateAvailabilityModel()
    {
        if (SelectedAvailabilityType.Key == (int)AvailabilityType.Weekly)
        {
            // Only the time-of-day parts are compared, because the dates come from separate
            // prefill values and the weekly date is rebuilt when saving.
            if (SelectedWeeklyStartTime.TimeOfDay > SelectedWeeklyEndTime.TimeOfDay)
            {
                HasErrors = true;
                await DisplayWarningMessage("StartTimeCantBeGreaterThanEndTime");
            }
            else if (SelectedStartDay == null)
            {
                HasErrors = true;
                await DisplayWarningMessage("PleaseSelectStartDay");
            }
            else
            {
                HasErrors = false;
            }
        }
        else if (SelectedRepeatOption.Key == (int)RepeatPatternOption.Weekly)
        {
            // At least one should be selected
            if (!WeekDaysCustomAvailability.Any(x => x.IsSelected))
            {
                HasErrors = true;
                await DisplayWarningMessage("PleaseSelectedWeekRepeatedDay");
            }
            else
            {
                HasErrors = false;
            }
        }
        else
        {
            // Custom entries that repeat daily, never or otherwise are not checked here, so title,
            // dates and times go to the server as entered.
            HasErrors = false;
        }
    }
}
