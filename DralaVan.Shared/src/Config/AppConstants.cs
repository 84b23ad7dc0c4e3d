using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using Humanizer;

namespace DralaVan.Shared.Config
{
    /// <summary>
    /// App-wide lists: the default dashboard features, the app's languages and the push
    /// notification message types the app handles.
    /// </summary>
    public static partial class AppConstants
    {
        /// <summary>The dashboard features in their default order, all shown.</summary>
        static readonly AppFeature[] DefaultFeatureOrder =
        {
            AppFeature.TimeCard,
            AppFeature.SyncOfflinePunches,
            AppFeature.TimeSheet,
            AppFeature.Schedule,
            AppFeature.MyTeam,
            AppFeature.ManageEmployees,
            AppFeature.ApprovePayPeriods,
            AppFeature.ApproveTimeOffRequest,
            AppFeature.CrewClocking,
            AppFeature.ViewAllPeople,
            AppFeature.RecruitingSettings,
            AppFeature.AutoRun,
            AppFeature.Pay,
            AppFeature.ZallariaWallet,
            AppFeature.AccessEarnedWages,
            AppFeature.PayCard,
            AppFeature.ExpenseReports,
            AppFeature.TimeOff,
            AppFeature.EngageFeeds,
            AppFeature.Paths,
            AppFeature.Recognition,
            AppFeature.Reviews,
            AppFeature.TalentDevelopment,
            AppFeature.CompanyNews,
            AppFeature.CompanyDirectory,
            AppFeature.LMS,
            AppFeature.PublicDocuments,
            AppFeature.Bswift,
            AppFeature.PerformBenefits,
            AppFeature.GarvenoFlockBenefits,
            AppFeature.ZallariaTrainingHub,
            AppFeature.HelpResources,
            AppFeature.TasksAndNotifications,
            AppFeature.GarvenoRetirementPlan,
        };

        /// <summary>
        /// Language code (IAppSettings.AppLanguage) to the name shown in settings.
        /// </summary>
        public static readonly Dictionary<string, string> LanguageList = new()
        {
            { "en-us", "English" },
            { "es-us", "Español" }
        };

        /// <summary>
        /// The push notification message types the app opens a feature for.
        /// </summary>
        public static readonly List<string> NotificationTypes = new()
        {
            "Employee Birthday",
            "Employee Anniversary",
            "Request for Feedback Completed",
            "Completed Workflow Notifications",
            "Expiring Certification",
            "Work Visa Type Expiration Date",
            "Alien_Admission Number Expiration Date",
            "Performance Review",
            "Document Acknowledgement",
            "Task List Updates",
            "Request for Feedback",
            "Workflow Approval Requests",
            "Company News",
            "New Chat User Notification",
            "NEW_MESSAGE",
            "twilio.channel.new_message",
            "Celebrations",
            "General Feed Posts",
            "Company News Feed Posts",
            "Feed Post Removed by Admin",
            "Time Off Request Approved",
            "Time Off Request Denied",
            "Time Off Request Canceled",
            "Time Off Request Recorded",
            "Time Off Request Canceled By Employee",
            "Time Off Request Created",
            "Time Off Request Updated",
            "Notification of Pay",
        };

        private static List<AppFeatureDisplay> _defaultAppFeatures;

        public static List<AppFeatureDisplay> DefaultAppFeatures
        {
            get => _defaultAppFeatures ??= GetLocalizedAppFeatures();
            set => _defaultAppFeatures = value;
        }

        /// <summary>
        /// The default features titled in the current language (the Lang text of the feature's
        /// name, else its name in words).
        /// </summary>
        public static List<AppFeatureDisplay> GetLocalizedAppFeatures()
        {
            return DefaultFeatureOrder
                .Select((feature, index) => new AppFeatureDisplay(feature, ResourceHelper.GetText(feature.ToString()) ?? feature.ToString().Humanize(LetterCasing.Title), index, true, false))
                .ToList();
        }
    }
}
