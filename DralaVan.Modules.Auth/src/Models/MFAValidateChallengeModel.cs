/*
 * Form body for MFA challenge validation that carries only the app version, read from AppInfo at
 * construction.
 */
using Microsoft.Maui.ApplicationModel;
using Refit;

namespace DralaVan.Modules.Auth.Models
{
    public class MFAValidateChallengeModel
    {
        public MFAValidateChallengeModel()
        {
            AppVersion = AppInfo.VersionString;
        }

        [AliasAs("appVersion")]
        public string AppVersion { get; set; }
    }
}
