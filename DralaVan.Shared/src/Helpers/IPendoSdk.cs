/*
 * Declares an analytics SDK wrapper: user info with object-valued data, events with string-valued
 * data, each given a logger, plus ending the session.
 */
using System.Collections.Generic;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared.Helpers
{
    public interface IPendoSdk
    {
        void LogUserInfo(string userId, string clientId, Dictionary<string, object> data, ILogger logger);
        void LogEvent(string eventName, Dictionary<string, string> data, ILogger logger);
        void EndUserSession();
    }
}
