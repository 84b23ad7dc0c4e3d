/*
 * Turns a dotted version string into one integer for numeric comparison, ignoring any text from
 * the first underscore onward.
 */
namespace DralaVan.Shared.Helpers
{
    public static class AppVersionHelper
    {
        public static int GetVersionNumber(string appVersion)
        {
            // can get versions with Maui.DeviceInfo.Iso.Version.VersionString ex: '6.2.0.5_arm64'
            // we want to trim off parts after _

            if (appVersion.Contains("_"))
                appVersion = appVersion.Split('_')[0];


            int major = 0, minor = 0, patch = 0;
            var split = appVersion.Split('.');

            // A part that fails to parse, or is missing, counts as 0.
            if (split.Length >= 1)
                int.TryParse(split[0], out major);

            if (split.Length >= 2)
                int.TryParse(split[1], out minor);

            if (split.Length >= 3)
                int.TryParse(split[2], out patch);

            return (major * 10000) + (minor * 100) + patch;
        }
    }
}
