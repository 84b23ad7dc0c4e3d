using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Settings.ViewModels
{
    /// <summary>
    /// The dashboard customization: the user's stored tiles (or the defaults) to switch on or off
    /// and reorder; saved through IFeatureDb with SortOrder as the list position, which is how
    /// the dashboard reads them back.
    /// </summary>
    public partial class CustomizationViewModel : ViewModelBase
    {
        readonly IAppUtil _appUtil;
        readonly IFeatureDb _featureDb;
        readonly ILogger _logger;

        [ObservableProperty]
        ObservableCollection<AppFeatureDisplay> _features = new();

        [ObservableProperty]
        bool _hasBackButton = true;

        public CustomizationViewModel(IAppUtil appUtil, IFeatureDb featureDb, ILogger logger)
        {
            _appUtil = appUtil;
            _featureDb = featureDb;
            _logger = logger;
            _ = LoadAsync();
        }

        public async Task LoadAsync()
        {
            try
            {
                var stored = await _featureDb.GetUserFeaturesOrDefault(_appUtil.UserInfo.UserId, _appUtil.SelectedClient.ClientId);
                var features = stored.Item1?.Features ?? AppConstants.DefaultAppFeatures;
                Features = new ObservableCollection<AppFeatureDisplay>(features.Where(f => f.IsVisibleInSettings).OrderBy(f => f.SortOrder));
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        [RelayCommand]
        void MoveUp(AppFeatureDisplay feature) => Move(feature, -1);

        [RelayCommand]
        void MoveDown(AppFeatureDisplay feature) => Move(feature, 1);

        void Move(AppFeatureDisplay feature, int step)
        {
            var index = Features.IndexOf(feature);
            var target = index + step;
            if (index < 0 || target < 0 || target >= Features.Count)
                return;
            Features.Move(index, target);
        }

        [RelayCommand]
        async Task Save()
        {
            try
            {
                for (var i = 0; i < Features.Count; i++)
                    Features[i].SortOrder = i;
                await _featureDb.SaveOrUpdateUserFeatures(_appUtil.UserInfo.UserId, _appUtil.SelectedClient.ClientId, Features.ToList());
                _logger.TrackEvent("Customization - User saved tiles");
                // Home rebuilds its tiles from the saved list (InitializeTiles), as after a
                // language change.
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.GoToAsync("//MainTabBar/Home", new Dictionary<string, object> { { "InitializeTiles", true } });
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
