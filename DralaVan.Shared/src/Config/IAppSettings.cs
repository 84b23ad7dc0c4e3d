/*
 * Declares the per-device settings the app reads and writes: login and multi-factor state,
 * push-notification prompting, schedule filters, permission flags, offline punch markers and an
 * expense token. Every member has both a getter and a setter, so a counter such as LoginCount
 * changes by a read followed by a write, and nothing in the contract makes that pair atomic.
 */
using System;

namespace DralaVan.Shared.Config
{
    public interface IAppSettings
    {
        string AppLanguage { get; set; }
        string LastLoginUserId { get; set; }
        string UserName { get; set; }
        bool TouchEnabled { get; set; }
        bool MFAEnabled { get; set; }
        bool SSOEnabled { get; set; }
        int LastUsedClientId { get; set; }
        bool IsBrideLor { get; set; }
        bool AppLanguageChanged { get; set; }
        int LoginCount { get; set; }
        bool RememberMe { get; set; }
        bool RememberDeviceForMFA { get; set; }
        bool BiometricAuthenticationEnabled { get; set; }
        string RefreshTokenForFP { get; set; }
        string UsernameForFP { get; set; }
        string UsernameForMFA { get; set; }
        string SessionIdForMFA { get; set; }
        int LoginFailureUsingSessionIdCount { get; set; }
        /// <summary>
        /// These DateTime members are non-nullable, so a date that was never set has to be some
        /// DateTime value rather than null.
        /// </summary>
        DateTime PasswordIsExpiringLastCheckedDate { get; set; }
        bool DisplayedTouchIDView { get; set; }
        bool DidUserLogout { get; set; }
        DateTime RecognitionsLastViewTime { get; set; }
        DateTime CompanyEngagementLastViewTime { get; set; }
        bool AttemptedPush { get; set; }
        bool DeviceNotificationsEnabled { get; set; }
        string DeviceRegistrationId { get; set; }
        string DeviceToken { get; set; }
        string DeviceUserId { get; set; }
        bool PushNotificationsSwitchUpdated { get; set; }
        bool ShouldPromptForPushNotification { get; set; }
        bool DoNotAllowPushNotifications { get; set; }
        int PushNotificationsPromptDisplayCount { get; set; }
        DateTime PushNotificationPromptLastCheckedDate { get; set; }
        string DashboardItems { get; set; }
        /// <summary>
        /// The five schedule filter flags are independent booleans, one for each kind of schedule
        /// item.
        /// </summary>
        bool TimeOffScheduleFilter { get; set; }
        bool UpcomingPaydayScheduleFilter { get; set; }
        bool ShiftsScheduleFilter { get; set; }
        bool HolidaysScheduleFilter { get; set; }
        bool OpenShiftsScheduleFilter { get; set; }
        bool ChatSdkRegistered { get; set; }
        bool AskedForLocationPermissions { get; set; }
        bool HasPhotoPermissions { get; set; }
        bool HasLocationPermissions { get; set; }
        /// <summary>
        /// HasOfflinePunch is a plain flag, and the client id and employee id that follow are
        /// separate members, so a writer sets all three together to keep them consistent.
        /// </summary>
        bool HasOfflinePunch { get; set; }
        int OfflinePunchClientId { get; set; }
        string OfflinePunchEmployeeId { get; set; }
        string PayCardRegistrationState { get; set; }
        bool DidUserAcknowledgeWalletNavigation { get; set; }
        int PaperlessOptionsBannerCloseCount { get; set; }
        bool ResetCustomization { get; set; }
        /// <summary>
        /// The token and its expiry date are separate members, so updating one without the other
        /// leaves them out of step.
        /// </summary>
        string ExpenseSASToken { get; set; }
        DateTime ExpenseSASTokenExpiryDate { get; set; }
        bool AssistantPolicyAccepted { get; set; }
        bool HasPromptedForPushNotificationPermission {get; set; }
    }
}
