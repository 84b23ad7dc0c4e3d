// Stand-in for the Pendo plugin (LorbeVexPlugin): the service accepts setup, sessions and events
// and sends nothing anywhere.
namespace LorbeVexPlugin
{
    public interface IPendoService
    {
        void Setup(string appKey);
        void StartSession(string visitorId, string accountId, Dictionary<string, object> visitorData, Dictionary<string, object> accountData);
        void EndSession();
        void Track(string eventName, Dictionary<string, object> properties);
    }

    public static class PendoServiceFactory
    {
        public static IPendoService CreatePendoService() => new PendoService();

        class PendoService : IPendoService
        {
            public void Setup(string appKey) { }
            public void StartSession(string visitorId, string accountId, Dictionary<string, object> visitorData, Dictionary<string, object> accountData) { }
            public void EndSession() { }
            public void Track(string eventName, Dictionary<string, object> properties) { }
        }
    }
}
