using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Shared.Models
{
    /// <summary>
    /// What a dashboard tile shows and how it behaves (Modules.Dashboard FeatureDataHelper, the
    /// tile loaders and the tile views): its state (loading, done, error), its data rows, its
    /// punch / schedule / offline-punch widgets, and where it is listed (menu, footer, sub-tile).
    /// </summary>
    public partial class FeatureDataModel
    {
        [ObservableProperty] private string _errorMessage;
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(ShowDoneTemplate))] private bool _isDone;
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(ShowDoneTemplate))] private bool _isError;
        [ObservableProperty] private bool _isRetryAllowed = true;
        [ObservableProperty] private bool _shouldLoadTileData;
        [ObservableProperty] private bool _shouldRefreshTileFromAppData;
        [ObservableProperty] private bool _showTile = true;
        [ObservableProperty] private bool _showInMenu;
        [ObservableProperty] private bool _showInFooter;
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(SubtilePartitionHeight), nameof(TitleHeight))] private bool _isSubTile;
        [ObservableProperty] private bool _isTimeCardTile;
        [ObservableProperty] private bool _showSmlLoadingImage = true;
        [ObservableProperty] private Thickness _tileMargin = new(16, 14, 16, 0);
        [ObservableProperty] private bool _showUnderTitleImage;
        [ObservableProperty] private string _underTitleImageSource;

        [ObservableProperty] private string _dataRow1Part2;
        [ObservableProperty] private string _dataRow2;
        [ObservableProperty] private string _dataRow3;
        [ObservableProperty] private string _dataRow4;
        [ObservableProperty] private string _dataRow5;
        [ObservableProperty] private bool _isdataRow1Italic;
        [ObservableProperty] private bool _isdataRow2Bold;
        [ObservableProperty] private string _subTileDataRow1;
        [ObservableProperty] private string _actionLink1;
        [ObservableProperty] private string _scheduleRequestsActionLink;
        [ObservableProperty] private string _customActionLinkImage;
        [ObservableProperty] private List<TimeOffAccrualDetailsDisplay> _tORData;

        [ObservableProperty] private bool _showPunchWidget;
        [ObservableProperty] private bool _hasAddPayItemVisible;
        [ObservableProperty] private string _punchRow1;
        [ObservableProperty] private string _punchButtonText;
        [ObservableProperty] private bool _isPunchEnabled;
        [ObservableProperty] private string _imagePunchStatus;
        [ObservableProperty] private ICommand _buttonCommand1;
        [ObservableProperty] private ICommand _addPayItemCommand;

        [ObservableProperty] private bool _showScheduleWidget;
        [ObservableProperty] private bool _hasNextShiftDetails;
        [ObservableProperty] private NextShiftDetails _nextShiftDetails;

        [ObservableProperty] private bool _showOfflinePunchWidget;
        [ObservableProperty] private bool _hasPendingOfflinePunches;
        [ObservableProperty] private bool _punchesSyncing;
        [ObservableProperty] private string _offlinePunchesMessage;

        /// <summary>The tile's data (rows or widgets) shows once it has loaded without error.</summary>
        public bool ShowDoneTemplate => IsDone && !IsError;

        /// <summary>A sub-tile hangs under the tile above it: a thin partition and a lower title row.</summary>
        public GridLength SubtilePartitionHeight => IsSubTile ? new GridLength(2) : new GridLength(0);

        public GridLength TitleHeight => IsSubTile ? new GridLength(40) : new GridLength(56);

        partial void OnIsLoadingChanged(bool value) => OnPropertyChanged(nameof(ShowDoneTemplate));
    }
}
