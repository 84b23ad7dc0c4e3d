/*
 * Works out the pixel heights of the schedule, punches and exception rows of an employee time card
 * view. Setting SelectedTimeCardDetail stores the detail on the view model and then calls
 * SetExceptionViewPosition. That method writes punch and exception heights and grid row lengths
 * into the TimeCardDetailViewModel members and sets the exception section margin. The properties
 * forward to vm, so vm must exist before they are read. Binding context changes are passed on to
 * the punches and exception child views.
 */
using DralaVan.Modules.ManageEmployees.Views.Helpers;
using DralaVan.Modules.ManageEmployees.Views.Resources;
using DralaVan.Modules.ManageEmployees.Views.Services;
using DralaVan.Modules.ManageEmployees.Views.Services.Interfaces;
using DralaVan.Modules.ManageEmployees.Views.ViewModels;
using DralaVan.Modules.TimeOff.Views.Services;
using DralaVan.Shared.Enums.TimeCard;
using DralaVan.Shared.Models.Properties;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Services.Toast;
using System.Diagnostics;
using Color = Microsoft.Maui.Graphics.Color;
using FontImageSource = Microsoft.Maui.Controls.FontImageSource;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
	#region public fields

	/// <summary>
	/// These are plain public fields, not bindable properties. A changed value only takes effect
	/// the next time SetExceptionViewPosition runs.
	/// </summary>
	public int ScheduleViewHeight = 396;

	public int NoPunchNoScheduleViewHeight = 430;

	public int ScheduleViewHeightAllConfirmed = 433;

	public int PunchesViewHeight = 117;

	public int AddPunchMargin = 30;

	public int ExceptionViewHeight = 209;

	public int ExceptionViewMobileHeight = 185;

	public int ExceptionApprovedViewHeight = 117;

	public int ZeroSlotViewHeight = 139;	

	/// <summary>
	/// The height of one row, chosen by status, is multiplied by the number of occurrences, and 4
	/// is added. Two occurrences give 117*2+4=238 when Approved, else 209*2+4=422. Zero or null
	/// occurrences give 4. The "Approved" check here is case-sensitive, unlike StatusColor.
	/// </summary>
	public int TotalExceptionViewHeight => ((SelectedTimeCardDetail?.Status == "Approved" ? ExceptionApprovedViewHeight : ExceptionViewHeight) * (SelectedTimeCardDetail?.TimeCardExceptionOccurrences?.Count() ?? 0)) + 4;

	#endregion

    #region Models
    // defines  properties for passing objects between pages
    public static readonly BindableProperty DetailsProperty = BindableProperty.Create("Details", typeof(TimeCardDetail), typeof(ManageEmployeeTimeCard), null);

    public static readonly BindableProperty EmployeeProperty = BindableProperty.Create("Employee", typeof(ZallariaUserLink), typeof(ManageEmployeeTimeCard), null);


    // initialize the parameters
    public ZallariaUserLink Employee
    {
        get
        {
            return (ZallariaUserLink)GetValue(EmployeeProperty);
        }
        set
        {
            SetValue(EmployeeProperty, value);
        }
    }

    public int MaxHorizontalPunchCount => 2;

    public PropertyModel BulkApproveFeaturePropertyModel;

    #endregion

    #region public properties

    public InitializeTimeCardResponse? InitializeTimeCardResponse
    {
        get
        {
            return vm.InitializeTimeCardResponse;
        }
        set
        {
            vm.InitializeTimeCardResponse = value;
            // OnPropertyChanged here raises the change for this property's own name.
            OnPropertyChanged();
        }
    }

    public TimeCardDetail SelectedTimeCardDetail
    {
        get
        {
            return vm.SelectedTimeCardDetail;
        }
        set
        {
            vm.SelectedTimeCardDetail = value;
            // This runs after the value is stored, because SetExceptionViewPosition reads the
            // detail back through vm. It also runs before the change notice, so anything bound to
            // the row sizes already sees the new heights.
            SetExceptionViewPosition();
            OnPropertyChanged();
        }
    }

    public Color StatusColor
    {
        get
        {
            // The status is lowercased, so "APPROVED" also matches. A null status or any other
            // value falls through to the default color.
            return SelectedTimeCardDetail?.Status?.ToLower() switch
            {
                "approved" => Color.FromRgb(54, 146, 30),
                "rejected" => Color.FromRgb(232, 95, 44),
                _ => Color.FromRgb(238, 175, 30),
            };
        }
    }

    public bool ShowException => SelectedTimeCardDetail.TimeCardExceptionOccurrences is not null && SelectedTimeCardDetail.TimeCardExceptionOccurrences.Any();

    public List<RequestApprovalTimeCardResult> ApproveResults { get; set; }

    #endregion

    #region constructors

    public ManageEmployeeTimeCard()
	{

        // The view model is created before InitializeComponent because the bindable properties
        // delegate to vm and would fail if it were missing.
        vm = new ManageEmployeeTimeCardViewModel(this);

        LogHelper.Debug("ManageEmployeeTimeCard::constructor");

        Loaded += OnLoaded;

        PopupButtonPressedCommand = new AsyncCommand<string>(PopupButtonPressed);

        ConfirmAttestationCommand = new AsyncCommand<Action>(ConfirmAttestationAsync);

        InitializeComponent();

        Breadcrumb = LocalizationResourceManager.Instance["Manage"];
        BreadcrumbEmployees = LocalizationResourceManager.Instance["Employees"];
        BreadcrumbDirectReports = LocalizationResourceManager.Instance["DirectReportsLabel"];
    }

	#endregion

    #region exception occurrence bindings

    // bindings used by the exception occurrence template
    private static BindingBase CreateOccurrenceBinding() => new Binding(".");

    private static BindingBase CreateFormattedDateBinding() => new Binding(nameof(TimeCardExceptionOccurrence.FormattedDate));

    private static BindingBase CreateExceptionBinding() => new Binding(nameof(TimeCardExceptionOccurrence.Exception));

    #endregion

	// called for all child controls
	protected override void OnBindingContextChanged()
	{
		// propagate the binding context to the child controls
		var bindingContext = this.BindingContext;

		// Both child views get the same context explicitly, before the base handler runs.
		PunchesView.BindingContext = bindingContext;
		ExceptionSectionView.BindingContext = bindingContext;

		base.OnBindingContextChanged();
	}
    private void SetExceptionViewPosition()
    {      
        var selected = SelectedTimeCardDetail;
        // PunchHeight is reset to the base height first, so repeated calls do not pile up the
        // adjustments below.
        TimeCardDetailViewModel.PunchHeight = PunchesViewHeight;
        // With occurrences, PunchHeight becomes 117+5 and then +30 for Pending or Rejected (152),
        // or -30 otherwise (92). With no occurrences and no first or last start time,
        // ExceptionHeight is 4 and PunchHeight is 117-30=87.
        if ((selected?.TimeCardExceptionOccurrences?.Count() > 0) || (selected != null && selected.FirstStartDateTime == null && selected.LastStartDateTime == null))
        {
            TimeCardDetailViewModel.ExceptionHeight = TotalExceptionViewHeight;

            if (selected?.TimeCardExceptionOccurrences?.Count() > 0)
            {
                TimeCardDetailViewModel.PunchHeight += 5;
                ExceptionSectionView.Margin = new Thickness(0, 10, 0, 0);
            }
            else
            {
                ExceptionSectionView.Margin = new Thickness(0, 10, 0, AddPunchMargin);
            }


            if ((selected?.TimeCardExceptionOccurrences?.Count() > 0) && (
                selected.Status == TimeCardDetailStatus.Pending.ToString() || selected.Status == TimeCardDetailStatus.Rejected.ToString()))
            {
                TimeCardDetailViewModel.PunchHeight += AddPunchMargin;
            }
            else
            {
                TimeCardDetailViewModel.PunchHeight -= AddPunchMargin;
            }
        }
        else
        {
            // When no exception row is shown, ExceptionHeight is 0. Adding it back leaves
            // PunchHeight at 117, and only a bottom margin is kept.
            ExceptionSectionView.Margin = new Thickness(0, 0, 0, AddPunchMargin);
            TimeCardDetailViewModel.ExceptionHeight = 0;
            TimeCardDetailViewModel.PunchHeight += TimeCardDetailViewModel.ExceptionHeight;
        }

        TimeCardDetailViewModel.ScheduleView = new GridLength(GetScheduleViewHeight(), GridUnitType.Absolute);
        // The punches row uses the fixed PunchesViewHeight, not the adjusted PunchHeight computed
        // above.
        TimeCardDetailViewModel.PunchesView = new GridLength(PunchesViewHeight, GridUnitType.Absolute);
        TimeCardDetailViewModel.ExceptionView = new GridLength(TimeCardDetailViewModel.ExceptionHeight, GridUnitType.Absolute);
    }

    private int GetScheduleViewHeight()
    {
        // A null or empty schedule list gives 430.
        if (SelectedTimeCardDetail?.CurrentSchedules == null || !SelectedTimeCardDetail.CurrentSchedules.Any())
        {
            return NoPunchNoScheduleViewHeight;
        }
        else
        {
            // The result is 433 only when both checks return true, and 396 otherwise. Because &&
            // short-circuits, IsAllScheduleConfirmed is skipped when CheckAllPendingRequests
            // returns false.
            return CheckAllPendingRequests() && IsAllScheduleConfirmed() ? ScheduleViewHeightAllConfirmed : ScheduleViewHeight;
        }
    }
}
