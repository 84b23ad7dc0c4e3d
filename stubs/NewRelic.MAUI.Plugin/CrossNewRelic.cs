// Stand-in for NewRelic.MAUI.Plugin (New Relic mobile agent): accepts the app's calls and sends
// nothing anywhere.
namespace NewRelic.MAUI.Plugin
{
    public enum LogLevel { ERROR = 1, WARNING = 2, INFO = 3, VERBOSE = 4, AUDIT = 5, DEBUG = 6 }

    public class AgentStartConfiguration
    {
        public AgentStartConfiguration(bool crashReportingEnabled = true, bool loggingEnabled = true,
            LogLevel logLevel = LogLevel.INFO, string collectorAddress = "DEFAULT", string crashCollectorAddress = "DEFAULT",
            bool analyticsEventEnabled = true, bool networkErrorRequestEnabled = true, bool networkRequestEnabled = true,
            bool interactionTracingEnabled = true, bool webViewInstrumentation = true, bool fedRampEnabled = false,
            bool offlineStorageEnabled = true, bool backgroundReportingEnabled = false, bool newEventSystemEnabled = false)
        {
        }
    }

    public interface INewRelicMethods
    {
        void Start(string applicationToken, AgentStartConfiguration agentConfig = null);
        void HandleUncaughtException(bool shouldThrowFormattedException = true);
        void TrackShellNavigatedEvents();
        bool RecordBreadcrumb(string name, Dictionary<string, object> attributes);
        void RecordException(Exception exception);
        bool SetUserId(string userId);
        void NoticeHttpTransaction(string url, string httpMethod, int statusCode, long startTime, long endTime,
            long bytesSent, long bytesReceived, string responseBody, Dictionary<string, object> traceAttributes = null);
    }

    public static class CrossNewRelic
    {
        public static INewRelicMethods Current { get; } = new NewRelicMethods();

        class NewRelicMethods : INewRelicMethods
        {
            public void Start(string applicationToken, AgentStartConfiguration agentConfig = null) { }
            public void HandleUncaughtException(bool shouldThrowFormattedException = true) { }
            public void TrackShellNavigatedEvents() { }
            public bool RecordBreadcrumb(string name, Dictionary<string, object> attributes) => true;
            public void RecordException(Exception exception) { }
            public bool SetUserId(string userId) => true;
            public void NoticeHttpTransaction(string url, string httpMethod, int statusCode, long startTime, long endTime,
                long bytesSent, long bytesReceived, string responseBody, Dictionary<string, object> traceAttributes = null) { }
        }
    }
}
