using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The employee's missed punch request: the day ("Date"), time, in or out, and a note, sent as
    /// a missed punch through the punch helper (which shows the "captured" answer).
    /// </summary>
    public partial class MissedPunchViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IPunchHelper _punchHelper;
        private readonly ILogger _logger;

        public List<PunchStatusType> PunchStatusTypes { get; } = PunchStatusType.StatusTypeObjs.Where(s => s.Id == PunchStatusType.InId || s.Id == PunchStatusType.OutId).ToList();

        [ObservableProperty]
        private DateTime _punchDate = DateTime.Today;

        [ObservableProperty]
        private TimeSpan _punchTime = DateTime.Now.TimeOfDay;

        [ObservableProperty]
        private PunchStatusType _selectedPunchStatusType = PunchStatusType.StatusTypeObjs[1];

        [ObservableProperty]
        private string _note;

        public MissedPunchViewModel(IAppUtil appUtil, IPunchHelper punchHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _punchHelper = punchHelper;
            _logger = logger;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Date", out var value) && value is DateTime date)
                PunchDate = date.Date;
        }

        [RelayCommand]
        private async Task Submit()
        {
            try
            {
                _punchHelper.BuildDetailedPunch(SelectedPunchStatusType, PunchActivityTypes.Work, 0, null,
                    new WorkLocationResponse { Uid = -1 }, Note, Array.Empty<LaborAssociation>(), "");
                _punchHelper.PunchToSubmit.DateTime = PunchDate.Date.Add(PunchTime).ToString("yyyy-MM-ddTHH:mm:ss");
                var punch = await _punchHelper.PerformPunch(true);
                if (punch != null)
                    await GoBackAndRefresh();
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
