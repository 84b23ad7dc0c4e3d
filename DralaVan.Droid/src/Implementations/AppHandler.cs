/*
 * Checks whether a package is installed and starts another app through a view intent. Both methods
 * do their work synchronously and return an already completed task. Any failure is reported to the
 * injected logger and turned into a false result.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;

namespace DralaVan.Droid.Implementations
{
    public class AppHandler : IAppHandler
    {
        readonly IAppUtil _appUtil;
        readonly ILogger _logger;

        public AppHandler(IAppUtil appUtil, ILogger logger)
        {
            _appUtil = appUtil;
            _logger = logger;
        }

        /// <summary>
        /// The argument is used as a package name. PackageManager throws NameNotFoundException for
        /// a package that is not installed, so that case maps to false without logging. Any other
        /// exception is logged and also gives false.
        /// </summary>
        public Task<bool> IsAppInstalled(string uri)
        {
            bool result;
            try
            {
                global::Android.App.Application.Context.PackageManager.GetPackageInfo(uri, PackageInfoFlags.Activities);
                result = true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                result = false;
            }
            catch (System.Exception ex)
            {
                _logger.ReportException(ex);
                result = false;
            }
            return Task.FromResult(result);
        }

        public Task<bool> LaunchApp(string uri)
        {
            bool result = false;
            try
            {
                var intent = new Intent(Intent.ActionView);
                // The intent is started from the application context rather than an activity, so
                // it needs a task of its own.
                intent.AddFlags(ActivityFlags.NewTask);
                // The data URI carries the token and the current client id from _appUtil as query
                // values.
                intent.SetData(Android.Net.Uri.Parse($"ximbleandroid:/perform?id_token={_appUtil.XimbleToken}&clientId={_appUtil.AuthResult.CurrentClientId}"));
                global::Android.App.Application.Context.StartActivity(intent);
                result = true;
            }
            catch (System.Exception e)
            {
                _logger.ReportException(e);
                result = false;
            }
            
            return Task.FromResult(result);
        }
    }
}
