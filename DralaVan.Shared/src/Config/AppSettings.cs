/*
 * Persists the app's per-device settings and flags in the MAUI platform preference store, behind
 * IAppSettings. Each property is a thin get/set over one string key with no field or cache. Every
 * read therefore goes to the store and returns the latest write, values survive app restarts, and
 * all instances share the same data. A missing key yields the default written in its getter:
 * false, zero, empty, null, DateTime.MinValue or a fixed value, depending on the property.
 */
using System;
using Microsoft.Maui.Storage;

namespace DralaVan.Shared.Config
{
    public class AppSettings : IAppSettings
    {
        /// <summary>
        /// Holds no state, so any number of instances read and write the same keys and see the same
        /// values.
        /// </summary>
        public AppSettings()
        {
        }

        /// <summary>
        /// Falls back to "en-us" when nothing has been stored, so a first run reads that culture
        /// name rather than an empty string.
        /// </summary>
        public string AppLanguage
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("appLanguage", "en-us");
            set => Microsoft.Maui.Storage.Preferences.Default.Set("appLanguage", value);
        }

        /// <summary>
        /// Uses the static Preferences.Get and Set overloads instead of Preferences.Default, and
        /// returns false until the key is first written.
        /// </summary>
        public bool AttemptedPush
        {
            get => Microsoft.Maui.Storage.Preferences.Get("AttemptedPush", false);
            set => Microsoft.Maui.Storage.Preferences.Set("AttemptedPush", value);
        }

        /// <summary>
        /// The key is spelled "lastloginUserId" while the property is LastLoginUserId, and store
        /// keys are case-sensitive, so changing the key spelling would leave earlier values unread.
        /// When absent this reads "0_0", not empty, so a test for an empty string will not detect
        /// that it was never set.
        /// </summary>
        public string LastLoginUserId
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("lastloginUserId", "0_0");
            set => Microsoft.Maui.Storage.Preferences.Default.Set("lastloginUserId", value);
        }

        /// <summary>
        /// The device identifiers default to string.Empty, so a null check never detects absence;
        /// test with string.IsNullOrEmpty instead.
        /// </summary>
        public string DeviceRegistrationId
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DeviceRegistrationId", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DeviceRegistrationId", value);
        }

        public string DeviceToken
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DeviceToken", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DeviceToken", value);
        }

        public string DeviceUserId
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DeviceUserId", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DeviceUserId", value);
        }

        /// <summary>
        /// Stored under "UserNameKey" rather than the property name, and it is the key that ties
        /// existing saved values to this property.
        /// </summary>
        public string UserName
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("UserNameKey", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("UserNameKey", value);
        }

        public bool TouchEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("TouchEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("TouchEnabled", value);
        }

        public bool MFAEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("MFAEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("MFAEnabled", value);
        }

        public bool SSOEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("SSOEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("SSOEnabled", value);
        }

        /// <summary>
        /// Reads 0 until set, so an unset value cannot be told apart from a stored id of 0.
        /// </summary>
        public int LastUsedClientId
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("LastUsedClientId", 0);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("LastUsedClientId", value);
        }

        public bool IsBrideLor
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("IsBrideLor", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("IsBrideLor", value);
        }

        public bool AppLanguageChanged
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("AppLanguageChanged", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("AppLanguageChanged", value);
        }

        /// <summary>
        /// An increment such as LoginCount++ is two separate store calls: stored 3 is read, then 4
        /// is written. Nothing here makes that read-then-write pair atomic across threads, and the
        /// same holds for the other counters.
        /// </summary>
        public int LoginCount
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("LoginCount", 0);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("LoginCount", value);
        }

        /// <summary>
        /// Unlike most flags here, this one defaults to true, so a fresh install reads as opted in
        /// until false is written.
        /// </summary>
        public bool RememberMe
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("RememberMe", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("RememberMe", value);
        }

        /// <summary>
        /// The property name and key differ: the value lives under "RememberDevice".
        /// </summary>
        public bool RememberDeviceForMFA
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("RememberDevice", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("RememberDevice", value);
        }

        public bool BiometricAuthenticationEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("BiometricAuthenticationEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("BiometricAuthenticationEnabled", value);
        }

        /// <summary>
        /// String settings read with Get&lt;string&gt; and a null default return null, not empty,
        /// when never written, unlike the device identifiers; callers must handle both kinds.
        /// </summary>
        public string RefreshTokenForFP
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get<string>("RefreshTokenForFP", null);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("RefreshTokenForFP", value);
        }

        public string UsernameForFP
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get<string>("UsernameForFP", null);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("UsernameForFP", value);
        }

        public string UsernameForMFA
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get<string>("UsernameForMFA", null);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("UsernameForMFA", value);
        }

        public string SessionIdForMFA
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get<string>("SessionIdForMFA", null);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("SessionIdForMFA", value);
        }

        public int LoginFailureUsingSessionIdCount
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("LoginFailureUsingSessionIdCount", 0);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("LoginFailureUsingSessionIdCount", value);
        }

        /// <summary>
        /// Reads DateTime.MinValue until written, so an elapsed-time test against an unset value
        /// sees a huge span: DateTime.Now minus MinValue is over two thousand years, longer than
        /// any interval it could be compared to.
        /// </summary>
        public DateTime PasswordIsExpiringLastCheckedDate
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("PasswordIsExpiringLastCheckedDate", DateTime.MinValue);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("PasswordIsExpiringLastCheckedDate", value);
        }

        public bool DisplayedTouchIDView
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DisplayedTouchIDView", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DisplayedTouchIDView", value);
        }

        /// <summary>
        /// Being persisted, this flag keeps its last written value across restarts until something
        /// writes it again.
        /// </summary>
        public bool DidUserLogout
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DidUserLogout", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DidUserLogout", value);
        }

        /// <summary>
        /// With the same MinValue default, any real item time compares as newer than an unset
        /// last-view time.
        /// </summary>
        public DateTime RecognitionsLastViewTime
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("RecognitionsLastViewTime", DateTime.MinValue);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("RecognitionsLastViewTime", value);
        }

        public bool DeviceNotificationsEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DeviceNotificationsEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DeviceNotificationsEnabled", value);
        }

        public bool PushNotificationsSwitchUpdated
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("PushNotificationsSwitchUpdated", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("PushNotificationsSwitchUpdated", value);
        }

        /// <summary>
        /// Defaults to true, while DoNotAllowPushNotifications and
        /// HasPromptedForPushNotificationPermission default to false, so with nothing stored the
        /// prompt reads as due and neither of those flags is set.
        /// </summary>
        public bool ShouldPromptForPushNotification
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("ShouldPromptForPushNotification", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("ShouldPromptForPushNotification", value);
        }

        public bool DoNotAllowPushNotifications
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DoNotAllowPushNotifications", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DoNotAllowPushNotifications", value);
        }

        public int PushNotificationsPromptDisplayCount
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("PushNotificationsPromptDisplayCount", 0);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("PushNotificationsPromptDisplayCount", value);
        }

        public DateTime PushNotificationPromptLastCheckedDate
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("PushNotificationPromptLastCheckedDate", DateTime.MinValue);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("PushNotificationPromptLastCheckedDate", value);
        }

        /// <summary>
        /// Holds the whole item list as one string, empty when unset; the store keeps the string
        /// exactly as written and imposes no format.
        /// </summary>
        public string DashboardItems {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DashboardItems", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DashboardItems", value);
        }

        /// <summary>
        /// All five schedule filters default to true, so with nothing stored every category reads
        /// as shown; each has its own key, so writing false for one leaves the others unchanged.
        /// </summary>
        public bool TimeOffScheduleFilter
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("TimeOffScheduleFilter", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("TimeOffScheduleFilter", value);
        }

        public bool UpcomingPaydayScheduleFilter
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("UpcomingPaydayScheduleFilter", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("UpcomingPaydayScheduleFilter", value);
        }

        public bool ShiftsScheduleFilter
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("ShiftsScheduleFilter", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("ShiftsScheduleFilter", value);
        }

        public bool HolidaysScheduleFilter
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("HolidaysScheduleFilter", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("HolidaysScheduleFilter", value);
        }

        public bool OpenShiftsScheduleFilter
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("OpenShiftsScheduleFilter", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("OpenShiftsScheduleFilter", value);
        }

        public bool ChatSdkRegistered
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("ChatSdkRegistered", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("ChatSdkRegistered", value);
        }

        /// <summary>
        /// AskedForLocationPermissions and HasLocationPermissions are independent keys, both false
        /// until written, so neither value can be inferred from the other.
        /// </summary>
        public bool AskedForLocationPermissions
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("AskedForLocationPermissions", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("AskedForLocationPermissions", value);
        }

        public bool HasPhotoPermissions
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("HasPhotoPermissions", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("HasPhotoPermissions", value);
        }

        public bool HasLocationPermissions
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("HasLocationPermissions", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("HasLocationPermissions", value);
        }

        public bool HasOfflinePunch
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("HasOfflinePunch", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("HasOfflinePunch", value);
        }
        
        /// <summary>
        /// The offline punch flag, client id and employee id are separate keys with no link between
        /// them, so a reader sees whatever each key last held, even if only one of them was
        /// written.
        /// </summary>
        public int OfflinePunchClientId
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("OfflinePunchClientId", 0);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("OfflinePunchClientId", value);
        }

        public string OfflinePunchEmployeeId
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get<string>("OfflinePunchEmployeeId", null);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("OfflinePunchEmployeeId", value);
        }

        public string PayCardRegistrationState
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get<string>("PayCardRegistrationState", null);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("PayCardRegistrationState", value);
        }

        public bool HasCrewClocking
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("HasCrewClocking", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("HasCrewClocking", value);
        }

        public bool DidUserAcknowledgeWalletNavigation
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("DidUserAcknowledgeWalletNavigation", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("DidUserAcknowledgeWalletNavigation", value);
        }

        public int PaperlessOptionsBannerCloseCount
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("PaperlessOptionsBannerCloseCount", 0);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("PaperlessOptionsBannerCloseCount", value);
        }

        public DateTime CompanyEngagementLastViewTime
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("CompanyEngagementLastViewTime", DateTime.MinValue);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("CompanyEngagementLastViewTime", value);
        }

        public bool ResetCustomization
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("ResetCustomization", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("ResetCustomization", value);
        }

        /// <summary>
        /// The token and its expiry are independent keys that read as empty and DateTime.MinValue
        /// when unset, so an expiry test on an unset pair finds it already past.
        /// </summary>
        public string ExpenseSASToken
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("ExpenseSASToken", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("ExpenseSASToken", value);
        }

        public DateTime ExpenseSASTokenExpiryDate
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("ExpenseSASTokenExpiryDate", DateTime.MinValue);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("ExpenseSASTokenExpiryDate", value);
        }

        // Policy Acceptance Properties
        public bool AssistantPolicyAccepted
        {
            // Reads false until written, so no acceptance is assumed on a fresh install or after
            // the stored preferences are cleared.
            get => Microsoft.Maui.Storage.Preferences.Default.Get("AssistantPolicyAccepted", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("AssistantPolicyAccepted", value);
        }

        /// <summary>
        /// Kept apart from ShouldPromptForPushNotification and AttemptedPush; each flag has its own
        /// key and default, and writing one does not update the others.
        /// </summary>
        public bool HasPromptedForPushNotificationPermission
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("HasPromptedForPushNotificationPermission", false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("HasPromptedForPushNotificationPermission", value);
        }

    }
}
