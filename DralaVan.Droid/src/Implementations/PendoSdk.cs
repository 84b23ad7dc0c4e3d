/*
 * Sends user identity and event data to the analytics SDK. Each method copies its string
 * dictionary into a Dictionary<string, object> before calling the SDK. Any exception thrown inside
 * the try block is reported through the logger passed with the call, so SDK errors are not thrown
 * back to the caller.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using Sdk.Alsato.IO;

namespace DralaVan.Droid.Implementations
{
    public class PendoSdk : IPendoSdk
    {
        public void LogUserInfo(string userId, string clientId, Dictionary<string, string> data, ILogger logger)
        {
            try
            {
                // A null data dictionary throws while it is being enumerated inside the try, so it
                // is only logged and no session is started.
                var convertedData = new Dictionary<string, object>();

                foreach (var d in data)
                {
                    // The source is a dictionary, so its keys are unique and Add cannot fail on a
                    // duplicate key.
                    convertedData.Add(d.Key, d.Value);
                }
                Pendo.StartSession(userId, clientId, convertedData, null);
            }
            catch (Exception ex)
            {
                logger.ReportException(ex);
            }
        }

        public void LogEvent(string eventName, Dictionary<string, string> data, ILogger logger)
        {
            try
            {
                var convertedData = new Dictionary<string, object>();
                foreach (var d in data)
                {
                    convertedData.Add(d.Key, d.Value);
                }
                Pendo.Track(eventName, convertedData);
            }
            catch (Exception ex)
            {
                logger.ReportException(ex);
            }
        }
    }
}
