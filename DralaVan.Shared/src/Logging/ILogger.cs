/*
 * Declares the app's logging sink: exceptions and events with or without string-keyed data, API
 * events, plain error messages, console output, and logging of user info.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Logging
{
    public interface ILogger
    {
        void ReportException(Exception e);
        void ReportException(Exception e, Dictionary<string, string> data);
        void ReportError(string message);
        void TrackApiEvent(string eventName, Dictionary<string, string> data);
        void LogToConsole(string eventName);
        void TrackEvent(string eventName);
        void TrackEvent(string eventName, Dictionary<string, string> data);
        void LogUserInfo();
    }
}
