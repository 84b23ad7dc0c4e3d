/*
 * Sends errors and events to AppCenter Crashes and Analytics, to the NewRelic plugin and, for
 * TrackEvent and LogUserInfo, to _pendoSdk. Every path first passes its data through
 * AppendUserData, which adds user id, username and the selected client's ids for any key the
 * caller did not already supply. NewRelic breadcrumbs get a copy that drops null values and boxes
 * each value as object. TrackEvent, LogUserInfo and AppendUserData catch their own failures and
 * record them in NewRelic. ReportError, ReportException and TrackApiEvent let exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using NewRelic.MAUI.Plugin;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Logging
{

	public class Logger : ILogger
	{
		private readonly IPendoSdk _pendoSdk;
		private readonly IAppUtil _util;
		private readonly IAppSettings _settings;

		public Logger(IPendoSdk pendoSdk, IAppUtil util, IAppSettings settings)
		{
			_pendoSdk = pendoSdk;
			_util = util;
			_settings = settings;
		}
		
		/// <summary>
		/// Used for debugging - Log to console
		/// </summary>
		/// <param name="eventName"></param>
		public void LogToConsole(string eventName)
		{
			Console.WriteLine($@"### {DateTime.UtcNow} ### {eventName}");
		}

		public void ReportError(string message)
		{
			var data = new Dictionary<string, string>();
			// The exception is built and never thrown, so it has no stack trace; each sink gets
			// its own new instance carrying only the message.
			Crashes.TrackError(new Exception(message), AppendUserData(data));
			CrossNewRelic.Current.RecordException(new Exception(message));
		}

		public void ReportException(Exception e)
		{
			var data = new Dictionary<string, string>();
			Crashes.TrackError(e, AppendUserData(data));
			CrossNewRelic.Current.RecordException(e);
		}
		
		public void ReportException(Exception e, Dictionary<string, string> data)
		{
			// AppendUserData adds its keys into the caller's dictionary in place, so after this
			// call the caller's object also holds UserId, Username and the client ids.
			Crashes.TrackError(e, AppendUserData(data));
			CrossNewRelic.Current.RecordException(e);
		}

		public void TrackApiEvent(string eventName, Dictionary<string, string> data)
		{
			data = AppendUserData(data);
			// Null values stay in the Analytics payload but are dropped from the breadcrumb; for
			// example, a null UserId before any login appears only in Analytics. This method does
			// not call _pendoSdk and has no catch.
			var newRelicData = data.Where(k => k.Value != null).ToDictionary(k => k.Key, k => (object)k.Value);
			CrossNewRelic.Current.RecordBreadcrumb(eventName, newRelicData);
			Analytics.TrackEvent(eventName, data);
		}
		
		public void LogUserInfo()
		{
			try
			{
				//app center
				var authorizedAccess = _util.AuthorizedAccess;
				var permissions = new Dictionary<string, object>();
				// Every public property of AuthorizedAccess is cast to bool, so a non-bool
				// property makes the cast throw and the catch below records it. Each property that
				// is true is also sent as its own Analytics event named after the property.
				foreach (var property in authorizedAccess.GetType().GetProperties())
				{
					var isSet = (bool)property.GetValue(authorizedAccess, null);
					if (isSet)
						Analytics.TrackEvent(property.Name, AppendUserData(null));

					permissions.Add(property.Name, isSet);
				}
				//pendo
				var authResult = _util.AuthResult;
				// When AuthResult is null, no user id is set on any SDK and _pendoSdk gets no user
				// info, but UserLoggedIn is still tracked below.
				if (authResult != null)
				{
					// permissions holds every flag, both true and false, keyed by property name.
					_pendoSdk.LogUserInfo(authResult.UserInfo.UserId, $"{_util.SelectedClient.ClientId}", permissions, this);
					AppCenter.SetUserId(authResult.UserInfo.UserId);
					CrossNewRelic.Current.SetUserId(authResult.UserInfo.UserId);
				}
				TrackEvent("UserLoggedIn");
			}
			catch (Exception e)
			{
				CrossNewRelic.Current.RecordException(e);
			}
		}

		/// <summary>
		/// Track an event with ONLY basic data.
		///     This will be the equivalent of only being on a page and not passing key value data.
		/// </summary>
		/// <param name="eventName">event name to track</param>
		public void TrackEvent(string eventName)
		{
			try
			{
				var sdkData = AppendUserData(null);
				// Passing null makes AppendUserData start a fresh dictionary, so the event carries
				// only the default user fields.
				var newRelicData = sdkData.Where(k => k.Value != null).ToDictionary(k => k.Key, k => (object)k.Value);
				CrossNewRelic.Current.RecordBreadcrumb(eventName, newRelicData);
				Analytics.TrackEvent(eventName, sdkData);
				_pendoSdk?.LogEvent(eventName, sdkData, this);
			}
			catch (Exception e)
			{
				CrossNewRelic.Current.RecordException(e);
			}
		}

		public void TrackEvent(string eventName, Dictionary<string, string> data)
		{
			try
			{
				data = AppendUserData(data);
				var newRelicData = data.Where(k => k.Value != null).ToDictionary(k => k.Key, k => (object)k.Value);
				CrossNewRelic.Current.RecordBreadcrumb(eventName, newRelicData);
				Analytics.TrackEvent(eventName, data);
				_pendoSdk?.LogEvent(eventName, data, this);
			}
			catch (Exception e)
			{
				CrossNewRelic.Current.RecordException(e);
			}
		}


		/// <summary>
		/// Use this function to append user-meta data to all events and error
		/// </summary>
		/// <param name="data">dictionary of event data</param>
		/// <returns>the data with ANY added default values</returns>                    
		private Dictionary<string, string> AppendUserData(Dictionary<string, string> data)
		{
            try
			{
                // Keys the caller already set win. For example, {"UserId":"x"} keeps "x" and gains
                // only Username and the client fields. Added values may be null when settings or
                // user info are missing.
                data = data ?? new Dictionary<string, string>();
				if (!data.ContainsKey("UserId"))
					data.Add("UserId", _settings?.LastLoginUserId);

				if (!data.ContainsKey("Username"))
					data.Add("Username", _util?.UserInfo?.Username);

				// ClientId and EmployeeUid are added only while a client is selected; otherwise
				// the result has just UserId and Username.
				if (_util?.SelectedClient != null)
				{
					if (!data.ContainsKey("ClientId"))
						data.Add("ClientId", _util?.SelectedClient.ClientId.ToString());

					if (!data.ContainsKey("EmployeeUid"))
						data.Add("EmployeeUid", _util?.SelectedClient.EmployeeUid.ToString());
				}

				return data;
			}
			catch (Exception e)
			{
				CrossNewRelic.Current.RecordException(e);
				// Returns whatever was added before the failure, so the data may be only partly
				// filled.
				return data;
			}
		}
	}
}
