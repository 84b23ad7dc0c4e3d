/*
 * Builds the dashboard's list of feature tiles for the current user and client, and stores it on
 * the shared app utility. InitializeFeaturesAsync stores its services in static fields and reads
 * the user's saved feature choices, or the defaults. It then keeps the features the user's
 * permissions and settings allow and turns each one into a tile model through
 * InitializeFeatureData. That helper reads the stored app utility for some tile margins, so
 * InitializeFeaturesAsync must have run first. For a new user, the granted features are written
 * back as the saved choices.
 */
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Modules.Recognition;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.Dashboard.Helpers;
public static class FeatureDataHelper
{
    /// <summary>
    /// These four fields are overwritten on every InitializeFeaturesAsync call and are shared by
    /// all callers. InitializeFeatureData reads _appUtil from here, not from a parameter.
    /// </summary>
    private static IAppUtil _appUtil;
    private static IAppSettings _appSettings;
    private static IFeatureDb _featureDb;
    private static ILogger _logger;

    /// <summary>
    /// Returns the same collection it assigns to appUtil.Features. Tiles appear in the order of
    /// selectedFeatures. A feature that has no case in the switch, or whose check fails, adds
    /// nothing.
    /// </summary>
    public static async Task<ObservableCollection<FeatureDataModel>> InitializeFeaturesAsync(IAppUtil appUtil, IAppSettings appSettings, IFeatureDb featureDb,
        ILogger logger)
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _featureDb = featureDb;
        _logger = logger;

        appUtil.Features = new ObservableCollection<FeatureDataModel> { new FeatureDataModel() };
        var selectedFeatures = new List<AppFeature>();

        // reset user features for first time customization app update
        if (!_appSettings.ResetCustomization)
        {
            // This runs only while ResetCustomization is false, and the flag is set right after.
            // So the stored choices are deleted once, and the read on the next line then finds
            // none.
            await _featureDb.DeleteUserFeatures(_appUtil.UserInfo.UserId, _appUtil.SelectedClient.ClientId);
            _logger.TrackEvent("Customization - User auto reset to defaults");
            _appSettings.ResetCustomization = true;
        }

        var userFeaturesDataModel = await _featureDb.GetUserFeaturesOrDefault(_appUtil.UserInfo.UserId, _appUtil.SelectedClient.ClientId);
        var userFeatures = userFeaturesDataModel.Item1?.Features;
        if (userFeatures != null)
        {
            // Only selected entries count, ordered by SortOrder. Distinct keeps the first
            // occurrence, so a feature stored twice is shown once, at its earliest position.
            selectedFeatures = userFeatures.Where(f => f.IsSelected).OrderBy(f => f.SortOrder).Select(f => f.Feature).Distinct().ToList();
            // A default feature the stored list does not hold at all (it keeps only the tiles shown
            // when it was first saved, or listed when it was customized; the offline punches' tile
            // waits for HasOfflinePunch) still comes from the defaults, after the features that
            // precede it there, and its own check below decides whether it shows.
            var defaults = AppConstants.DefaultAppFeatures.Select(f => f.Feature).ToList();
            // Only features that have no stored entry at all are added. A feature stored with
            // IsSelected false stays hidden.
            foreach (var feature in defaults.Where(d => userFeatures.All(f => f.Feature != d)))
                selectedFeatures.Insert(selectedFeatures.FindLastIndex(s => defaults.IndexOf(s) < defaults.IndexOf(feature)) + 1, feature);
        }
        else
        {
            // Defaults are used in their declared order. No SortOrder is applied here.
            selectedFeatures = AppConstants.DefaultAppFeatures.Select(f => f.Feature).Distinct().ToList();
        }

        var _features = new ObservableCollection<FeatureDataModel>();

        // Terminated employees and users with pay documents only skip the saved preferences
        // entirely and fall through to the fixed short list in the else branch.
        if (!_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly)
        {
            foreach (var feature in selectedFeatures)
            {
                switch (feature)
                {
                    case AppFeature.TimeCard:
                        if (appUtil.AuthorizedAccess.HasViewTimeCard)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.TimeCard));
                        }
                        break;

                    case AppFeature.SyncOfflinePunches:
                        // The offline punches' tile depends on a stored setting, not on a
                        // permission, so it appears only while the setting says offline punches
                        // exist.
                        if (_appSettings.HasOfflinePunch)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.SyncOfflinePunches));
                        }
                        break;

                    case AppFeature.TimeSheet:
                        if (appUtil.AuthorizedAccess.HasViewTimeSheet)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.TimeSheet));
                        }
                        break;

                    case AppFeature.Schedule:
                        if (appUtil.HasScheduleFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.Schedule));
                        }
                        break;

                    case AppFeature.MyTeam:
                        // The duplicate check is needed because the ManageEmployees case below can
                        // add the MyTeam tile too, earlier in the loop.
                        if (appUtil.AuthorizedAccess.HasManageMyTeam && !_features.Any(f => f.AppFeature == AppFeature.MyTeam))
                        {
                            _features.Add(InitializeFeatureData(AppFeature.MyTeam));
                        }
                        break;

                    case AppFeature.ManageEmployees:
                        // A user who can manage the team gets the MyTeam tile in place of
                        // ManageEmployees. For example, with selected [ManageEmployees, MyTeam]
                        // and HasManageMyTeam, MyTeam is added at the first position and the
                        // MyTeam case then adds nothing.
                        if (appUtil.AuthorizedAccess.HasManageMyTeam)
                        {
                            if (!_features.Any(f => f.AppFeature == AppFeature.MyTeam))
                            {
                                _features.Add(InitializeFeatureData(AppFeature.MyTeam));
                            }
                        }
                        else if (appUtil.AuthorizedAccess.HasManageEmployees && !_features.Any(f => f.AppFeature == AppFeature.ManageEmployees))
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ManageEmployees));
                        }
                        break;

                    case AppFeature.ApprovePayPeriods:
                        if (appUtil.AuthorizedAccess.HasApproveTimeCard)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ApprovePayPeriods));
                        }
                        break;

                    case AppFeature.ApproveTimeOffRequest:
                        if (appUtil.AuthorizedAccess.HasApproveTimeOff)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ApproveTimeOffRequest));
                        }
                        break;

                    case AppFeature.CrewClocking:
                        if (appUtil.AuthorizedAccess.HasCrewClocking)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.CrewClocking));
                        }
                        break;

                    case AppFeature.ViewAllPeople:
                        // This uses the same permission as MyTeam, so the sub-tile comes along
                        // with team management rather than with an access flag of its own.
                        if (appUtil.AuthorizedAccess.HasManageMyTeam)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ViewAllPeople));
                        }
                        break;

                    case AppFeature.RecruitingSettings:
                        if (appUtil.AuthorizedAccess.HasATS)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.RecruitingSettings));
                        }
                        break;

                    case AppFeature.AutoRun:
                        // The AutoRun tile is gated by the mobile payrun submission permission,
                        // not by HasPay.
                        if (appUtil.AuthorizedAccess.HasMobileSubmitPayrun)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.AutoRun));
                        }
                        break;

                    case AppFeature.Pay:
                        if (appUtil.AuthorizedAccess.HasPay)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.Pay));
                        }
                        break;

                    case AppFeature.ZallariaWallet:
                        // The wallet tile appears for any one of these: QuaviVo access, wallet
                        // access, or an enrolled pay card.
                        if (appUtil.AuthorizedAccess.HasQuaviVo || appUtil.AuthorizedAccess.HasZallariaWallet
                            || _appSettings.PayCardRegistrationState == "Enrolled")
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ZallariaWallet));
                        }
                        break;

                    // Unlike the wallet tile, this needs QuaviVo access. Wallet access or
                    // enrollment alone does not show it.
                    case AppFeature.AccessEarnedWages:
                        if (appUtil.AuthorizedAccess.HasQuaviVo)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.AccessEarnedWages));
                        }
                        break;

                    case AppFeature.PayCard:
                        // The pay-card sub-tile does not depend on QuaviVo. Enrollment alone is
                        // enough, even without wallet access.
                        if (appUtil.AuthorizedAccess.HasZallariaWallet || _appSettings.PayCardRegistrationState == "Enrolled")
                        {
                            _features.Add(InitializeFeatureData(AppFeature.PayCard));
                        }
                        break;

                    case AppFeature.ExpenseReports:
                        if (appUtil.AuthorizedAccess.HasCreateExpenseReports)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ExpenseReports));
                        }
                        break;

                    case AppFeature.TimeOff:
                        if (appUtil.HasTimeOffFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.TimeOff));
                        }
                        break;

                    case AppFeature.EngageFeeds:
                        if (_appUtil.AuthorizedAccess.HasViewEngageFeeds)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.EngageFeeds));
                        }
                        break;

                    case AppFeature.Paths:
                        if (_appUtil.HasPathsFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.Paths));
                        }
                        break;

                    case AppFeature.Recognition:
                        // With both recognition and review features, only TalentDevelopment
                        // appears. With recognition alone, both Recognition and TalentDevelopment
                        // appear. With reviews alone, only TalentDevelopment appears.
                        if (appUtil.HasRecognitionFeature() && !_appUtil.HasReviewFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.Recognition));
                        }
                        break;

                    case AppFeature.TalentDevelopment:
                        if (appUtil.HasReviewFeature() || appUtil.HasRecognitionFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.TalentDevelopment));
                        }
                        break;

                    case AppFeature.CompanyNews:
                        if (appUtil.AuthorizedAccess.HasViewCompanyCommunications)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.CompanyNews));
                        }
                        break;

                    case AppFeature.CompanyDirectory:
                        if (appUtil.AuthorizedAccess.HasEmployeeDirectory)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.CompanyDirectory));
                        }
                        break;

                    case AppFeature.LMS:
                        if (appUtil.AuthorizedAccess.HasLMS)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.LMS));
                        }
                        break;

                    case AppFeature.PublicDocuments:
                        if (appUtil.AuthorizedAccess.HasViewPublicDocuments)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.PublicDocuments));
                        }
                        break;

                    case AppFeature.Bswift:
                        if (appUtil.HasBswiftFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.Bswift));
                        }
                        break;

                    case AppFeature.PerformBenefits:
                        if (appUtil.HasPerformBenefitsFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.PerformBenefits));
                        }
                        break;
                    case AppFeature.GarvenoFlockBenefits:
                        if (appUtil.HasGarvenoFlockBenefitsFeature())
                        {
                            _features.Add(InitializeFeatureData(AppFeature.GarvenoFlockBenefits));
                        }
                        break;
                    case AppFeature.ZallariaTrainingHub:
                        if (appUtil.AuthorizedAccess.HasZallariaTrainingHub)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.ZallariaTrainingHub));
                        }
                        break;
                    case AppFeature.HelpResources:
                        if (appUtil.AuthorizedAccess.HasHelpResources)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.HelpResources));
                        }
                        break;
                    case AppFeature.TasksAndNotifications:
                        // This feature has no permission check and is added whenever it is in
                        // selectedFeatures.
                        _features.Add(InitializeFeatureData(AppFeature.TasksAndNotifications));
                        break;
                    case AppFeature.GarvenoRetirementPlan:
                        if (appUtil.AuthorizedAccess.HasViewGarvenoRetirementPlan)
                        {
                            _features.Add(InitializeFeatureData(AppFeature.GarvenoRetirementPlan));
                        }
                        break;
                }
            }
        }
        else
        {
            // Terminated or Ready for Payroll users should still be able to access these features if they are present, regardless of feature preferences.
            if (appUtil.AuthorizedAccess.HasPay)
            {
                // These tiles are added in a fixed order, whatever the saved sort order is.
                _features.Add(InitializeFeatureData(AppFeature.Pay));
            }
            // Here both wallet access and enrollment are required, while the normal branch accepts
            // either one. PayCard is always added together with the wallet in this branch.
            if (appUtil.AuthorizedAccess.HasZallariaWallet && (_appSettings.PayCardRegistrationState == "Enrolled"))
            {
                _features.Add(InitializeFeatureData(AppFeature.ZallariaWallet));
                _features.Add(InitializeFeatureData(AppFeature.PayCard));
            }
            if (appUtil.AuthorizedAccess.HasViewGarvenoRetirementPlan)
            {
                _features.Add(InitializeFeatureData(AppFeature.GarvenoRetirementPlan));
            }
        }

        appUtil.Features = _features;

        // Only for a new user, the defaults are persisted after filtering them to the tiles
        // actually granted. Features the user lacks permission for are therefore not stored as
        // choices. The save is keyed by UserId, like the earlier reads and deletes.
        if (userFeaturesDataModel.Item2) // Was the user new?
        {
            // Stored entries are kept in their stored order, and only where a tile with the same
            // feature exists. For example, stored [ManageEmployees, MyTeam] with the MyTeam tile
            // shown saves only MyTeam. In the terminated branch, only entries for Pay, wallet, pay
            // card or retirement can survive.
            await _featureDb.SaveOrUpdateUserFeatures(_appUtil.UserInfo.UserId, _appUtil.SelectedClient.ClientId, userFeaturesDataModel.Item1.Features.Where(feature => _features.Any(f => f.AppFeature == feature.Feature)).ToList());
        }

        return _features;
    }

    /// <summary>
    /// This builds a tile model with display text, image and layout flags. A feature with no case
    /// returns a model that has only AppFeature set. The ApprovePayPeriods and
    /// ApproveTimeOffRequest cases read _appUtil, so calling this before InitializeFeaturesAsync
    /// has set it throws for those two.
    /// </summary>
    public static FeatureDataModel InitializeFeatureData(AppFeature appFeature)
    {
        var featureData = new FeatureDataModel()
        {
            AppFeature = appFeature
        };

        switch (appFeature)
        {
            case AppFeature.TimeCard:
                featureData.ImageName = "timecard.png";
                featureData.Title = TextHelper.GetText("TimeCard");
                featureData.ErrorMessage = TextHelper.GetText("TimeCardTileError");
                // Main tiles that also appear in the menu set ShowInMenu. IsTimeCardTile is set
                // only here.
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                featureData.IsTimeCardTile = true;
                break;
            case AppFeature.SyncOfflinePunches:
                featureData.Title = TextHelper.GetText("SyncOfflinePunches");
                featureData.ShouldLoadTileData = true;
                // Sub-tiles all get the same horizontal margin values, 16 on both sides. The
                // second value is raised to 14 only in the two approval cases below.
                featureData.IsSubTile = true;
                featureData.ShowOfflinePunchWidget = true;
                featureData.TileMargin = new(16, 0, 16, 0);
                break;
            case AppFeature.MyTeam:
                featureData.ImageName = "myteam.png";
                featureData.ShowInMenu = true;
                featureData.Title = TextHelper.GetText("MyTeam");
                break;
            case AppFeature.ManageEmployees:
                featureData.ImageName = "myteam.png";
                featureData.ShowInMenu = true;
                featureData.Title = TextHelper.GetText("ManageEmployees");
                break;
            case AppFeature.ApprovePayPeriods:
                featureData.Title = TextHelper.GetText("PayPeriodInsights");
                featureData.ShouldLoadTileData = true;
                featureData.IsSubTile = true;
                // This gives a second margin value of 0 when a team or employee management
                // permission is present, and 14 otherwise. A user with only approval rights
                // therefore gets the value 14.
                featureData.TileMargin = (_appUtil.AuthorizedAccess.HasManageMyTeam || _appUtil.AuthorizedAccess.HasManageEmployees) ?
                    new(16, 0, 16, 0) : new(16, 14, 16, 0);
                break;
            case AppFeature.ApproveTimeOffRequest:
                featureData.Title = TextHelper.GetText("TimeOffRequests");
                featureData.ShouldLoadTileData = true;
                featureData.IsSubTile = true;
                // The time-off tile checks the same permissions plus HasApproveTimeCard. A user
                // with only HasApproveTimeOff gets 14, while one who can also approve time cards
                // gets 0.
                featureData.TileMargin = _appUtil.AuthorizedAccess.HasManageMyTeam || _appUtil.AuthorizedAccess.HasApproveTimeCard
                    || _appUtil.AuthorizedAccess.HasManageEmployees ? new(16, 0, 16, 0) : new(16, 14, 16, 0);
                break;
            case AppFeature.CrewClocking:
                featureData.Title = TextHelper.GetText("AddPunch");
                // The tile starts in its finished state, not loading and not in error, and its
                // second row is fixed text, even though ShouldLoadTileData is set.
                featureData.IsLoading = false;
                featureData.IsError = false;
                featureData.IsDone = true;
                featureData.IsSubTile = true;
                featureData.ShouldLoadTileData = true;
                featureData.TileMargin = new(16, 0, 16, 0);
                featureData.DataRow2 = TextHelper.GetText("AddPunchText");
                break;
            case AppFeature.ViewAllPeople:
                featureData.Title = TextHelper.GetText("ViewAllPeople");
                featureData.IsSubTile = true;
                featureData.TileMargin = new(16, 0, 16, 0);
                break;
            case AppFeature.Pay:
                featureData.ImageName = "pay.png";
                featureData.Title = TextHelper.GetText("Pay");
                featureData.ErrorMessage = TextHelper.GetText("PayTileError");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.AutoRun:
                // AutoRun reuses the pay image and differs from Pay only in its title and error
                // text.
                featureData.ImageName = "pay.png";
                featureData.Title = TextHelper.GetText("AutoRun");
                featureData.ErrorMessage = TextHelper.GetText("AutoRunTileError");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.ZallariaWallet:
                featureData.Title = TextHelper.GetText("ZallariaWallet");
                // The wallet tile is the only one with an extra image under the title, named by a
                // resource string and not a file name.
                featureData.ShowUnderTitleImage = true;
                featureData.UnderTitleImageSource = "poweredbyquavivo";
                featureData.ImageName = "wallet.png";
                featureData.ShowInMenu = true;
                break;
            case AppFeature.AccessEarnedWages:
                featureData.Title = TextHelper.GetText("AccessEarnedWages");
                featureData.ShouldLoadTileData = true;
                featureData.IsSubTile = true;
                featureData.TileMargin = new(16, 0, 16, 0);
                break;
            case AppFeature.PayCard:
                featureData.Title = TextHelper.GetText("PayCard");
                featureData.ShouldLoadTileData = true;
                featureData.IsSubTile = true;
                featureData.TileMargin = new(16, 0, 16, 0);
                break;
            case AppFeature.RecruitingSettings:
                featureData.ImageName = "recruiting.png";
                featureData.Title = TextHelper.GetText("Recruiting");
                featureData.ErrorMessage = TextHelper.GetText("ATSTileError");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.GarvenoFlockBenefits:
                featureData.ImageName = "mybenefits.png";
                featureData.Title = TextHelper.GetText("HealthAndBenefits");
                featureData.ErrorMessage = TextHelper.GetText("BenefitsTileError");
                featureData.ShowInMenu = true;
                break;
            // PerformBenefits and Bswift fall through to identical settings, so the two benefit
            // tiles look the same. GarvenoFlockBenefits uses the same image but a different title.
            case AppFeature.PerformBenefits:
            case AppFeature.Bswift:
                featureData.ImageName = "mybenefits.png";
                featureData.Title = TextHelper.GetText("MyBenefits");
                featureData.ErrorMessage = TextHelper.GetText("BenefitsTileError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.PublicDocuments:
                featureData.ImageName = "mydocuments.png";
                featureData.Title = TextHelper.GetText("MyDocuments");
                featureData.ErrorMessage = TextHelper.GetText("DocumentsTileError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.LMS:
                featureData.ImageName = "learning.png";
                featureData.Title = TextHelper.GetText("LearningManagementSystem");
                featureData.ShouldLoadTileData = true;
                featureData.ErrorMessage = TextHelper.GetText("LearningManagementSystemTileError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.TasksAndNotifications:
                featureData.ImageName = "alerts_orange.png";
                featureData.Title = TextHelper.GetText("TasksAndNotifications");
                featureData.ShouldLoadTileData = true;
                featureData.ErrorMessage = TextHelper.GetText("FailedToLoadData");
                featureData.ShowInMenu = true;
                break;
            // Schedule does not set ShowInMenu, so unlike most main tiles it is left out of the
            // menu.
            case AppFeature.Schedule:
                featureData.ImageName = "calendar_tile.png";
                featureData.Title = TextHelper.GetText("Schedule");
                featureData.ShouldLoadTileData = true;
                featureData.ErrorMessage = TextHelper.GetText("FailedToLoadData");
                break;
            case AppFeature.CompanyNews:
                featureData.ImageName = "company_news.png";
                featureData.Title = TextHelper.GetText("CompanyNews");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.CompanyDirectory:
                featureData.ImageName = "companydirectory.png";
                featureData.Title = TextHelper.GetText("CompanyDirectory");
                featureData.ErrorMessage = TextHelper.GetText("CompanyDirectoryTileError");
                featureData.ShowInMenu = true;
                break;                
            case AppFeature.Recognition:
                featureData.ImageName = "recognition.png";
                featureData.Title = TextHelper.GetText("Recognition");
                featureData.ErrorMessage = TextHelper.GetText("RecognitionTileError");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.Reviews:
                featureData.ImageName = "review.png";
                featureData.Title = TextHelper.GetText("Reviews");
                featureData.ErrorMessage = TextHelper.GetText("ReviewsTileError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.TalentDevelopment:
                featureData.ImageName = "talent_development.png";
                featureData.Title = TextHelper.GetText("TalentDevelopment");
                featureData.ErrorMessage = TextHelper.GetText("TalentDevelopmentTileError");
                featureData.ShowInMenu = true;
                break;                
            
            case AppFeature.TimeOff:
                featureData.ImageName = "timeoff.png";
                featureData.Title = TextHelper.GetText("TimeOff");
                featureData.ErrorMessage = TextHelper.GetText("TimeOffTileError");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.ExpenseReports:
                featureData.ImageName = "expense.png";
                featureData.Title = TextHelper.GetText("Expense");                
                featureData.ShowInMenu = true;
                break;
            case AppFeature.TimeSheet:
                featureData.ImageName = "timecard.png";
                featureData.Title = TextHelper.GetText("TimeSheet");
                featureData.ErrorMessage = TextHelper.GetText("TimeSheetTileError");
                featureData.ShouldLoadTileData = true;
                featureData.ShowInMenu = true;
                break;
            case AppFeature.Paths:
                featureData.ImageName = "paths.png";
                featureData.Title = TextHelper.GetText("Paths");
                featureData.ErrorMessage = TextHelper.GetText("PathsTileError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.EngageFeeds:
                featureData.ImageName = "engage.png";
                featureData.Title = TextHelper.GetText("Engage");
                featureData.ErrorMessage = TextHelper.GetText("CompanyEngagementTileError");
				// Engage is placed in the footer rather than the menu, and its small loading image
				// is turned off.
				featureData.ShowInFooter = true;
                featureData.ShouldLoadTileData = true;
				featureData.ShowSmlLoadingImage = false;
                break;
            case AppFeature.ZallariaTrainingHub:
                featureData.ImageName = "training.png";
                featureData.Title = TextHelper.GetText("ZallariaTrainingHub");
                featureData.ErrorMessage = TextHelper.GetText("ZallariaTrainingHubError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.HelpResources:
                featureData.ImageName = "help_resources_icon.png";
                featureData.Title = TextHelper.GetText("HelpResourcesTitle");
                featureData.ErrorMessage = TextHelper.GetText("HelpResourcesLoadingError");
                featureData.ShowInMenu = true;
                break;
            case AppFeature.GarvenoRetirementPlan:
                // The retirement tile sets no error message and does not load tile data.
                featureData.ImageName = "piggy_bank.png";
                featureData.Title = TextHelper.GetText("Retirement");
                featureData.ShowInMenu = true;
                break;
        }
        return featureData;
    }
}
