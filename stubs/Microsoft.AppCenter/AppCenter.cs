// Stand-in for Microsoft.AppCenter (App Center SDK core): keeps its settings in memory and sends
// nothing anywhere.
namespace Microsoft.AppCenter
{
    public enum LogLevel { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6, Assert = 7, None = 99 }

    public static class AppCenter
    {
        static readonly Guid InstallId = Guid.NewGuid();

        public static LogLevel LogLevel { get; set; } = LogLevel.Assert;

        public static void Start(string appSecret, params Type[] services)
        {
        }

        public static Task<Guid?> GetInstallIdAsync() => Task.FromResult<Guid?>(InstallId);

        public static void SetUserId(string userId)
        {
        }
    }

    public static class AppCenterLog
    {
        public static void Info(string tag, string message)
        {
            if (AppCenter.LogLevel <= LogLevel.Info)
                System.Diagnostics.Debug.WriteLine($"{tag}: {message}");
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    // Stand-in for App Center Analytics: events are dropped (no network).
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    // Stand-in for App Center Crashes: no crash reports are kept or sent.
    public class Crashes
    {
        public static Func<ErrorReport, IEnumerable<ErrorAttachmentLog>> GetErrorAttachments { get; set; }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
        }

        public static Task<bool> HasCrashedInLastSessionAsync() => Task.FromResult(false);

        public static Task<ErrorReport> GetLastSessionCrashReportAsync() => Task.FromResult<ErrorReport>(null);
    }

    public class ErrorReport
    {
        public string StackTrace { get; set; }
    }

    public class ErrorAttachmentLog
    {
        public string FileName { get; private set; }
        public string ContentType { get; private set; }
        public byte[] Data { get; private set; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName) =>
            new ErrorAttachmentLog { FileName = fileName, ContentType = "text/plain", Data = System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty) };
    }
}
