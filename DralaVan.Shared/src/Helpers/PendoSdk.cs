/*
 * Wraps a tracking service created by PendoServiceFactory and forwards session start, session end
 * and named events to it. Event and session-start calls report failures to the logger passed in
 * with each call; EndUserSession has no such guard.
 */
using DralaVan.Shared.Logging;
using LorbeVexPlugin;

namespace DralaVan.Shared.Helpers
{
    public class PendoSdk : IPendoSdk
    {
        private IPendoService _pendo;
    
        public PendoSdk()
        {
            _pendo = PendoServiceFactory.CreatePendoService();
        }

        public void EndUserSession()
        {
            _pendo.EndSession();
        }
    
        public void LogEvent(string eventName, Dictionary<string, string> data, ILogger logger)
        {
            try
            {
                // Track takes object values, so the string pairs are copied across; null data
                // sends an empty dictionary.
                var dataObjects = new Dictionary<string, object>();
                if (data != null)
                {
                    foreach (var d in data)
                        dataObjects.Add(d.Key, d.Value);
                }
                _pendo.Track(eventName, dataObjects);
            }
            catch (Exception ex)
            {
                logger.ReportException(ex);
            }
        }

        public void LogUserInfo(string userId, string clientId, Dictionary<string, object> data, ILogger logger)
        {
            try
            {
                // The fourth argument is always an empty dictionary.
                _pendo.StartSession(userId, clientId, data, new Dictionary<string, object>());
            }
            catch (Exception ex)
            {
                logger.ReportException(ex);
            }
        }
    }
}
