using System.Collections.Generic;
using System.Runtime.Versioning;
using EltaRia;
using Sdk.Alsato.IO;

namespace LorbeVex
{
    /// <summary>
    /// Android implementation of IAlsatoService; every member forwards to the static native SDK
    /// facade, so the SDK's own state is the only state kept here.
    /// </summary>
    [SupportedOSPlatform("android")]
    public class AlsatoAndroidService : IAlsatoService
    {
        /**
         * Dismiss all Guides that are currently visible.
         * 
         * If you only need to hide guides temporarily,
         * use PauseGuides() and ResumeGuides() instead.
         */
        public void DismissVisibleGuides()
        {
            Sdk.Alsato.IO.Alsato.DismissVisibleGuides();
        }
        /**
         * Ends the visitor's session.
         */
        public void EndSession()
        {
            Sdk.Alsato.IO.Alsato.EndSession();
        }
        /**
         * Gets the app's account ID.
         * 
         * @return Account ID
         */
        public string GetAccountId()
        {
            return Sdk.Alsato.IO.Alsato.AccountId;
        }

        /// <summary>
        /// Returns whatever the native SDK reports; may be null or empty before Setup or a session.
        /// </summary>
        public string GetDeviceId()
        {
            return Sdk.Alsato.IO.Alsato.DeviceId;
        }

        public string GetVisitorId()
        {
           return Sdk.Alsato.IO.Alsato.VisitorId;
        }
     /**
      * Temporarily suspends Guides and optionally dismisses any visible ones.
      * 
      * Paused Guides can be resumed using ResumeGuides().
      * 
      * @param dismissGuides indicates if guides should be dismissed or only paused
      */
        public void PauseGuides(bool dismissGuides)
        {
            Sdk.Alsato.IO.Alsato.PauseGuides(dismissGuides);
        }
        /**
         * Resumes Guides that were previously suspended using PauseGuides().
         */
        public void ResumeGuides()
        {
            Sdk.Alsato.IO.Alsato.ResumeGuides();
        }
        /**
         * Sets data about the current account.
         * 
         * @param accountData A dictionary containing the data to be associated with the account.
         */
        public void SetAccountData(Dictionary<string, object> accountData)
        {
            Sdk.Alsato.IO.Alsato.SetAccountData(accountData);
        }
        /**
         * Setup the Alsato SDK with an app key and default options.
         *
         * @param appKey The unique key for the Alsato application.
         */
        public void Setup(string appKey)
        {

            // Passes null options, so the native SDK defaults apply rather than the defaults this
            // class's other Setup overload sets.
            Sdk.Alsato.IO.Alsato.Setup(appKey, null, null);
        }

        /**
         * Setup the Alsato SDK with an app key and optional options dictionary.
         *
         * @param appKey The unique key for the Alsato application.
         * @param options Optional dictionary of custom options.
         */
        public void Setup(string appKey, Dictionary<string, object> options = null)
        {
            // Create a new Builder to hold the AlsatoOptions configuration.
            Sdk.Alsato.IO.Alsato.AlsatoOptions.Builder optionsBuilder = new Sdk.Alsato.IO.Alsato.AlsatoOptions.Builder();
       
            // Configure optionsBuilder from the provided options dictionary.
            if (options != null)
            {
                // Configure disableAnalytics option if present.
                if (options.ContainsKey("disableAnalytics"))
                {
                    // Values are read through ToString so both a bool and a string such as "true"
                    // or "False" are accepted; an unparseable string leaves the default false.
                    options.TryGetValue("disableAnalytics", out var disableAnalytics);
                    bool disableAnalyticsBool = false;
                    if (disableAnalytics != null)
                    {
                        bool.TryParse(disableAnalytics.ToString(), out disableAnalyticsBool);
                    }
                    optionsBuilder.DisableAnalytics(disableAnalyticsBool);
                }

                // Configure environmentName option if present.
                if (options.ContainsKey("environmentName"))
                {
                    options.TryGetValue("environmentName", out var environmentName);
                    // A null value still calls SetEnvironmentName with null, which differs from
                    // omitting the key.
                    string environmentNameString = null;
                    if (environmentName != null)
                    {
                        environmentNameString = environmentName.ToString();
                    }
                    optionsBuilder.SetEnvironmentName(environmentNameString);
                }

                
                // Configure excludeGhostElementsForCapture option if present.
                if (options.ContainsKey("excludeGhostElementsForCapture"))
                {
                    options.TryGetValue("excludeGhostElementsForCapture", out var excludeGhostElementsForCapture);
                    // This option defaults to true, unlike the others; a null value keeps true,
                    // but a present value that fails to parse becomes false because TryParse
                    // writes false on failure.
                    bool excludeGhostElementsForCaptureBool = true;
                    if (excludeGhostElementsForCapture != null)
                    {
                        bool.TryParse(excludeGhostElementsForCapture.ToString(), out excludeGhostElementsForCaptureBool);
                    }
                    optionsBuilder.SetExcludeHiddenElementsWhileScanning(excludeGhostElementsForCaptureBool);
                }

                // Configure useProvidedScreenId option if present.
                if (options.ContainsKey("useProvidedScreenId"))
                {
                    options.TryGetValue("useProvidedScreenId", out var useProvidedScreenId);
                    // For example "yes" fails to parse and sets false, not an error.
                    bool useProvidedScreenIdBool = false;
                    if (useProvidedScreenId != null)
                    {
                        bool.TryParse(useProvidedScreenId.ToString(), out useProvidedScreenIdBool);
                    }
                    optionsBuilder.SetUseProvidedScreenId(useProvidedScreenIdBool);
                }
            }
            
            // Call the Alsato SDK setup method with the provided App key.
            Sdk.Alsato.IO.Alsato.Setup(appKey, optionsBuilder.Build(), null);
        }

        /**
         * Sets data about the current visitor.
         *
         * @param visitorData A map containing the visitor data.
         */
        public void SetVisitorData(Dictionary<string, object> visitorData)
        {
            Sdk.Alsato.IO.Alsato.SetVisitorData(visitorData);
        }

        /**
         * Starts a new visitor session with the given visitor ID and account ID.
         *
         * @param visitorId The unique identifier of the visitor.
         * @param accountId The unique identifier of the account.
         * @param visitorData Data associated with the visitor.
         * @param accountData Data associated with the account.
         */
        public void StartSession(string visitorId, string accountId, Dictionary<string, object> visitorData, Dictionary<string, object> accountData)
        {
            Sdk.Alsato.IO.Alsato.StartSession(visitorId, accountId, visitorData, accountData);
        }

        /// <summary>
        /// The dictionary is passed as given; no native conversion happens here.
        /// </summary>
        public void Track(string eventName, Dictionary<string, object> trackData)
        {
            Sdk.Alsato.IO.Alsato.Track(eventName, trackData);
        }

        public void SetDebugMode(bool isDebugEnabled)
        {
            Sdk.Alsato.IO.Alsato.SetDebugMode(isDebugEnabled);
        }

        public void ScreenContentChanged()
        {
            Sdk.Alsato.IO.Alsato.ScreenContentChanged();
        }
    }
}
