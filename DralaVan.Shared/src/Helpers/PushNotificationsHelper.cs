/*
 * Registers the device for push notifications and classifies incoming notifications by the message
 * type held in IAppUtil. GetNotificationFeature calls SetMessageTag first, so every lookup also
 * rewrites _appUtil.MessageTag. It then maps the same type to the AppFeature that the notification
 * opens. Task and notification types share one feature, and only the tag tells them apart.
 * GetNotificationFeaturePageName returns the string form of that feature.
 */
using DralaVan.Shared.Enums;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Helpers
{
    public class PushNotificationsHelper : IPushNotificationsHelper
    {
        readonly IPushNotifications _pushNotifications;
        readonly ILogger _logger;
        readonly IAppUtil _appUtil;

        public PushNotificationsHelper(IPushNotifications pushNotifications, ILogger logger, IAppUtil appUtil)
        {
            _pushNotifications = pushNotifications;
            _logger = logger;
            _appUtil = appUtil;
        }

        public async Task<bool> RegisterForPushNotifications()
        {
            // A failure is logged and reported as false, so the exception never reaches callers.
            try
            {
                await _pushNotifications.RegisterForNotifications();
                return true;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                return false;
            }
        }

        public AppFeature? GetNotificationFeature()
        {
            SetMessageTag();
            // String cases match exactly and are case-sensitive; a null or unlisted type falls to
            // default. For example, "Request for Feedback" gives TasksAndNotifications with the
            // tag Task, while "Request for Feedback Completed" gives the same feature with the tag
            // Notification.
            switch (_appUtil.MessageType)
            {
                //Notification:
                case "Employee Birthday":
                case "Employee Anniversary":
                case "Request for Feedback Completed":
                case "Completed Workflow Notifications":
                case "Expiring Certification":
                case "Work Visa Type Expiration Date":
                case "Alien_Admission Number Expiration Date":
                //Task
                case "Performance Review":
                case "Document Acknowledgement":
                case "Task List Updates":
                case "Request for Feedback":
                case "Workflow Approval Requests":
                    return AppFeature.TasksAndNotifications;
                //Company News:
                case "Company News":
                    // Company News has its own feature here, but SetMessageTag tags it
                    // Notification.
                    return AppFeature.CompanyNews;
                //Chat:
                case "New Chat User Notification":
                case "NEW_MESSAGE":
                case "twilio.channel.new_message":
                    return AppFeature.Chat;
                //Company engagement:
                case "Celebrations":
                case "General Feed Posts":
                case "Company News Feed Posts":
                case "Feed Post Removed by Admin":
                    return AppFeature.EngageFeeds;
                //Time Off Request:
                case "Time Off Request Approved":
                case "Time Off Request Denied":
                case "Time Off Request Canceled":
                case "Time Off Request Recorded":
                    return AppFeature.TimeOff;
                //Manage Time OFf Request:
                case "Time Off Request Canceled By Employee":
                case "Time Off Request Created":
                case "Time Off Request Updated":
                    return AppFeature.ApproveTimeOffRequest;
                //Notification of pay
                case "Notification of Pay":
                    return AppFeature.Pay;
                default:
                    return null;
            }
        }

        public void SetMessageTag()
        {
            // A null type returns before the switch and leaves any earlier MessageTag in place,
            // while an unlisted type clears the tag to null.
            if (_appUtil.MessageType == null) return;
            switch (_appUtil.MessageType)
            {
                case "Performance Review":
                case "Document Acknowledgement":
                case "Task List Updates":
                case "Request for Feedback":
                case "Workflow Approval Requests":
                    _appUtil.MessageTag = "Task";
                    break;
                case "Employee Birthday":
                case "Employee Anniversary":
                case "Request for Feedback Completed":
                case "Completed Workflow Notifications":
                case "Expiring Certification":
                case "Work Visa Type Expiration Date":
                case "Alien_Admission Number Expiration Date":
                case "Company News":
                    _appUtil.MessageTag = "Notification";
                    break;
                // Chat, engagement, time off and pay types land here, so they carry no tag.
                default:
                    _appUtil.MessageTag = null;
                    return;
            }
        }

        /// <summary>
        /// The name of the feature page the notification leads to, or null.
        /// </summary>
        public string GetNotificationFeaturePageName()
        {
            // Yields the enum member name, such as TimeOff, or null when no feature matches.
            return GetNotificationFeature()?.ToString();
        }
    }
}
