using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.MyProfile.ViewModels;

/// <summary>
/// Adds an immunization or test record (no "Record" in the query) or edits the one passed. The kind
/// of record follows the selected type, as PersonImmunization reads it: a type naming a test is a
/// test result, "exemption" an exemption, "not applicable" a reason only, anything else a vaccine
/// with its dose dates. Dates are kept as en-US strings, as the pickers write them.
/// </summary>
public partial class EditImmunizationViewModel : ViewModelBase
{
    private static readonly CultureInfo EnUs = new("en-US");

    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IImmunization _immunizationApi;
    private PersonImmunization _record;
    private readonly List<Guid> _deletedImages = new();

    [ObservableProperty] private bool _isEdit;
    [ObservableProperty] private ObservableCollection<string> _immunizationTypesList = new();
    [ObservableProperty] private string _selectedImmunizationType;
    [ObservableProperty] private ObservableCollection<string> _manufacturers = new();
    [ObservableProperty] private string _selectedManufacturer;
    [ObservableProperty] private ObservableCollection<string> _exemptionReasons = new();
    [ObservableProperty] private string _selectedExemptionReason;
    [ObservableProperty] private ObservableCollection<string> _notApplicableReasons = new();
    [ObservableProperty] private string _selectedNotApplicableReason;
    [ObservableProperty] private ObservableCollection<string> _testResults = new();
    [ObservableProperty] private string _selectedTestResult;
    [ObservableProperty] private bool _immunizationStatus;
    [ObservableProperty] private bool _isImmunization;
    [ObservableProperty] private bool _isTestResult;
    [ObservableProperty] private bool _isExemption;
    [ObservableProperty] private bool _isNotApplicable;
    [ObservableProperty] private bool _showDates;
    [ObservableProperty] private string _firstImmunizationDate;
    [ObservableProperty] private string _selectedFirstDoseDate;
    [ObservableProperty] private string _finalImmunizationDate;
    [ObservableProperty] private string _selectedFinalDoseDate;
    [ObservableProperty] private string _testDate;
    [ObservableProperty] private string _selectedTestDate;
    [ObservableProperty] private DateTime? _firstDoseDate;
    [ObservableProperty] private DateTime? _finalDoseDate;
    [ObservableProperty] private DateTime? _testResultDate;
    [ObservableProperty] private ObservableCollection<ImmunizationDocument> _documents = new();
    [ObservableProperty] private bool _isValidRecord;
    [ObservableProperty] private string _validationMessage;

    public EditImmunizationViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ILogger logger,
        IAlertsHelper alertsHelper, IToast toastHelper, IActivityIndicator activityIndicator)
    {
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _activityIndicator = activityIndicator;
        _immunizationApi = apimClient.CreateService<IImmunization>();
        TestResults = new ObservableCollection<string> { TextHelper.GetText("Positive"), TextHelper.GetText("Negative") };
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (DoNotRefreshOnBackNavigation)
            return;
        _record = query.TryGetValue("Record", out var record) ? record as PersonImmunization : null;
    }

    /// <summary>Loads the type lists, then fills the form from the record being edited.</summary>
    public async Task OnNavigatedTo()
    {
        IsEdit = _record != null;
        Title = TextHelper.GetText(IsEdit ? "EditImmunization" : "AddImmunizationOrTest");
        try
        {
            IsBusy = true;
            var response = await _immunizationApi.GetImmunizationTypesData();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var types = JsonConvert.DeserializeObject<ImmunizationTypesData>(await response.Content.ReadAsStringAsync());
                ImmunizationTypesList = new ObservableCollection<string>(types?.ImmunizationTypes?.Select(t => t.Description) ?? Enumerable.Empty<string>());
                Manufacturers = Shown(types?.ManufacturerTypes);
                ExemptionReasons = Shown(types?.ExemptionReasonTypes);
                NotApplicableReasons = Shown(types?.NotApplicableReasonTypes);
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            IsBusy = false;
        }

        _deletedImages.Clear();
        SelectedImmunizationType = _record == null ? null : _record.IsTestResult ? _record.TestType ?? _record.ImmunizationType : _record.ImmunizationType;
        SelectedManufacturer = _record?.Manufacturer;
        SelectedExemptionReason = _record?.ExemptionReason;
        SelectedNotApplicableReason = _record?.NotApplicableReason;
        SelectedTestResult = _record?.TestResult == null ? null : _record.IsPositiveResult ? TestResults[0] : TestResults[1];
        ImmunizationStatus = _record?.ImmunizationStatus ?? false;
        SelectedFirstDoseDate = FirstImmunizationDate = EnUsDate(_record?.FirstImmunizationDate);
        SelectedFinalDoseDate = FinalImmunizationDate = EnUsDate(_record?.FinalImmunizationDate);
        SelectedTestDate = TestDate = EnUsDate(_record?.TestDate);
        FirstDoseDate = ParseEnUs(FirstImmunizationDate);
        FinalDoseDate = ParseEnUs(FinalImmunizationDate);
        TestResultDate = ParseEnUs(TestDate);
        Documents = new ObservableCollection<ImmunizationDocument>(_record?.Images ?? new List<ImmunizationDocument>());
        ValidateRecord();
    }

    private static ObservableCollection<string> Shown(List<TypeData> list) =>
        new((list ?? new List<TypeData>()).Where(t => !string.Equals(t.ShowInDropDown, "false", StringComparison.OrdinalIgnoreCase)).Select(t => t.Description));

    private static string EnUsDate(string value) =>
        DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? DateTimeHelper.Get_enUS_DateString(date) : null;

    private static DateTime? ParseEnUs(string value) =>
        DateTime.TryParse(value, EnUs, DateTimeStyles.None, out var date) ? date : null;

    partial void OnSelectedImmunizationTypeChanged(string value)
    {
        // The record kind follows the type the same way a saved record reads it.
        var kind = new PersonImmunization
        {
            ImmunizationType = value,
            ItemType = value?.ToLower().Contains("test") == true ? "Test" : "Immunization",
            Manufacturer = SelectedManufacturer
        };
        IsTestResult = kind.IsTestResult;
        IsExemption = kind.IsExemption;
        IsNotApplicable = kind.IsNotApplicable;
        IsImmunization = kind.IsImmunization;
        ShowDates = kind.ShowDates;
        ValidateRecord();
    }

    partial void OnSelectedManufacturerChanged(string value) => OnSelectedImmunizationTypeChanged(SelectedImmunizationType);

    /// <summary>The fields the selected kind of record needs are filled in.</summary>
    public void ValidateRecord()
    {
        IsValidRecord = !string.IsNullOrWhiteSpace(SelectedImmunizationType) && (
            IsTestResult ? !string.IsNullOrWhiteSpace(SelectedTestResult) && !string.IsNullOrWhiteSpace(TestDate)
            : IsExemption ? !string.IsNullOrWhiteSpace(SelectedExemptionReason)
            : IsNotApplicable ? !string.IsNullOrWhiteSpace(SelectedNotApplicableReason)
            : !string.IsNullOrWhiteSpace(FirstImmunizationDate));
        if (IsValidRecord)
            ValidationMessage = null;
    }

    partial void OnSelectedTestResultChanged(string value) => ValidateRecord();
    partial void OnSelectedExemptionReasonChanged(string value) => ValidateRecord();
    partial void OnSelectedNotApplicableReasonChanged(string value) => ValidateRecord();

    [RelayCommand]
    private async Task AddDocument()
    {
        try
        {
            var file = await FilePicker.Default.PickAsync();
            if (file == null)
                return;
            await using var stream = await file.OpenReadAsync();
            using var memory = new MemoryStream();
            await stream.CopyToAsync(memory);
            Documents.Add(new ImmunizationDocument { FileName = file.FileName, File = Convert.ToBase64String(memory.ToArray()) });
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private void RemoveDocument(ImmunizationDocument document)
    {
        if (document == null)
            return;
        if (Guid.TryParse(document.Id, out var id))
            _deletedImages.Add(id);
        Documents.Remove(document);
    }

    [RelayCommand]
    private async Task Save()
    {
        ValidateRecord();
        if (!IsValidRecord)
        {
            ValidationMessage = TextHelper.GetText("ImmunizationRequiredFields");
            return;
        }
        await ProfileChangeHelper.SendAsync(async () =>
        {
            var client = _appUtil.SelectedClient;
            var employeeUid = client.EmployeeUid.GetValueOrDefault();
            // New files go up with their content; the record's stored ones are kept as they are.
            var newFiles = Documents.Where(d => d.File != null).ToList();
            HttpResponseMessage response;
            if (IsTestResult)
            {
                var test = new PersonAntigenTestRequest
                {
                    Id = _record?.Id ?? Guid.Empty,
                    TestType = SelectedImmunizationType,
                    TestResult = SelectedTestResult == TestResults[0] ? "Positive" : "Negative",
                    TestDate = TestDate,
                    Images = newFiles,
                    DeletedImages = _deletedImages.ToList()
                };
                response = IsEdit ? await _immunizationApi.UpdateTestRecord(test) : await _immunizationApi.CreateTestRecord(client.ClientId, employeeUid, test);
            }
            else
            {
                var immunization = new PersonImmunizationRequest
                {
                    Id = _record?.Id ?? Guid.Empty,
                    ImmunizationType = SelectedImmunizationType,
                    ImmunizationStatus = ImmunizationStatus,
                    Manufacturer = IsImmunization ? SelectedManufacturer : null,
                    FirstImmunizationDate = IsImmunization ? FirstImmunizationDate : null,
                    FinalImmunizationDate = ShowDates ? FinalImmunizationDate : null,
                    ExemptionReason = IsExemption ? SelectedExemptionReason : null,
                    NotApplicableReason = IsNotApplicable ? SelectedNotApplicableReason : null,
                    Files = newFiles,
                    DeletedImages = _deletedImages.ToList()
                };
                response = IsEdit ? await _immunizationApi.UpdateImmunizationRecord(immunization) : await _immunizationApi.CreateImmunizationRecord(client.ClientId, employeeUid, immunization);
            }
            return response.IsSuccessStatusCode;
        }, "ImmunizationRecordSaved", () => GoBackAndRefresh(), _activityIndicator, _toastHelper, _alertsHelper, _logger);
    }
}
