/*
 * Starts the AppCenter SDK with Analytics and Crashes for a given app key and wires crash
 * reporting around it. Before Start, it registers GetErrorAttachments so every crash report
 * carries the last logged-in user id as a text file. After Start, it logs the install id and
 * last-session crash details once those tasks finish, without waiting for them. It also routes
 * unhandled AppDomain exceptions to the injected logger.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using DralaVan.Shared.Config;

namespace DralaVan.Shared.Logging
{
	public class AppCenterSdkHelper : IAppCenterSdkHelper
	{
		private readonly ILogger _logger;
		private readonly IAppSettings _settings;

		public AppCenterSdkHelper(ILogger logger, IAppSettings settings)
		{
			_logger = logger;
			_settings = settings;
		}

        public void RegisterForAppCenter(string appKey)
        {
			AppCenter.LogLevel = LogLevel.Verbose;
			// Crashes: Set this property before calling AppCenter.Start.
			Crashes.GetErrorAttachments = _ => GetErrorAttachments();
			AppCenter.Start(appKey, typeof(Analytics), typeof(Crashes));
			// None of these three continuations is awaited, so RegisterForAppCenter returns before
			// they log; each reads Result only after its task has finished.
			AppCenter.GetInstallIdAsync().ContinueWith(installId => { AppCenterLog.Info("AppCenterLog", "AppCenter.InstallId=" + installId.Result); });
			Crashes.HasCrashedInLastSessionAsync().ContinueWith(hasCrashed => { AppCenterLog.Info("AppCenterLog", "Crashes.HasCrashedInLastSession=" + hasCrashed.Result); });
			// The report is null when the last session did not crash; the null-conditional then
			// logs an empty stack trace.
			Crashes.GetLastSessionCrashReportAsync().ContinueWith(report => { AppCenterLog.Info("AppCenterLog", "Crashes.LastSessionCrashReport.Exception=" + report.Result?.StackTrace); });

            //global Unhandled exception logging
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                try
                {
                    // GetBaseException follows InnerException links to the innermost exception, so
                    // the report shows the root cause rather than a wrapper.
                    var exception = ((Exception)e.ExceptionObject).GetBaseException();
                    _logger.ReportException(exception);
                }
                catch (Exception ex)
                {
                    // If the cast fails because ExceptionObject is not an Exception, or if
                    // reporting throws, this exception is reported instead.
                    _logger.ReportException(ex);
                }
            };
        }

		private IEnumerable<ErrorAttachmentLog> GetErrorAttachments()
		{
			// The iterator runs each time the SDK enumerates it, so LastLoginUserId is read when
			// the crash report is built, not at registration.
			yield return ErrorAttachmentLog.AttachmentWithText(_settings.LastLoginUserId, "userinfo.txt");
		}
	}
}
