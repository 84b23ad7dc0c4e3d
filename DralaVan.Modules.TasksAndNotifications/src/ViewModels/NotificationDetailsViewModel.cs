/*
 * Holds one notification passed in by Shell navigation and, each time it is set, derives a content
 * flag and a WebView HTML source from its message detail.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels
{

    [QueryProperty(nameof(EmployeeNotification), nameof(EmployeeNotification))]
    public partial class NotificationDetailsViewModel : ViewModelBase
    {
        private readonly ILogger _logger;

        [ObservableProperty]
        private EmployeeNotification _employeeNotification;
        [ObservableProperty]
        private HtmlWebViewSource _htmlSource;
        [ObservableProperty]
        private bool _hasHtmlContent;

        public NotificationDetailsViewModel(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Generated hook that runs after the notification changes, so both derived values follow
        /// every assignment.
        /// </summary>
        partial void OnEmployeeNotificationChanged(EmployeeNotification value)
        {
            // A null or empty detail gives false, yet a source is still built below.
            HasHtmlContent = !string.IsNullOrEmpty(EmployeeNotification.MessageDetail);
            HtmlSource = new HtmlWebViewSource()
            {
                Html = EmployeeNotification.MessageDetail
            };
        }
    }
}
