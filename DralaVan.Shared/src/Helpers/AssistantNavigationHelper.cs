using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Helpers;

public class AssistantNavigationHelper : IAssistantNavigationHelper
{
    /// <summary>
    /// Replaced on every Navigate call; the queued main-thread callbacks read this field when they
    /// run, not the parameter.
    /// </summary>
    private IAlertsHelper _alertsHelper;

    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;

    /// <summary>
    /// These four fields hold the last document chunk found by the chunk branch and persist across
    /// calls. If a later match finds the conversation but no document with the id, the earlier
    /// values are sent to the viewer.
    /// </summary>
    private string _title;
    private string _link;
    private string _partition;
    private string _id;

    public AssistantNavigationHelper(IAppUtil appUtil, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
    }

    /// <summary>
    /// async void, so callers cannot await it; e is the raw tapped link.
    /// </summary>
    public async void Navigate(string e, IAlertsHelper alertsHelper, ISSOHelper sSOHelper, IBrowser browser)
    {
        _alertsHelper = alertsHelper;

        // Links containing "?route=ssolink" are excluded here so that "?route=ssolink-..." links
        // reach the SSO branch.
        if (e.StartsWith("mobile://www.zallaria.com") && !e.Contains("?route=ssolink"))
        {
            var uri = new Uri(e.ToString());
            var queryStringDict = HttpUtility.ParseQueryString(uri.Query).ToDictionary();
            // Route is null when the link has no "route" parameter; navigation then fails
            // inside the try below, which shows the alert.
            queryStringDict.TryGetValue("route", out var routeValue);
            // The as-string cast yields null when the key is missing or the value is not a string.
            var route = routeValue as string;

            // Logged before navigation is tried, so the click is recorded even when the route then
            // fails.
            _logger.TrackEvent("ZallariaAssistant - Clicked on Navigation Link", new Dictionary<string, string>
            {
                { "ConversationId", _appUtil.ConversationId.ToString() },
                { "Url", route }
            });
            MainThread.BeginInvokeOnMainThread(async () => //Page has some redraw issues after the rating popup  
            {
                try
                {
                    await Task.Delay(200);
                    await Shell.Current.GoToAsync(route, true);
                }
                catch (Exception ex)
                {
                    // The alert includes the route text, which helps spot an unregistered route.
                    await _alertsHelper.DisplayAlertAsync("Navigation URL", "Route configuration in progress - " + route, "Ok");
                }
            });
        }
        else if (e.StartsWith("mobile://www.zallaria.com?route=ssolink-"))
        {
            // The keywords are tried in list order as case-insensitive substrings anywhere in the
            // link; the first hit wins. For example, "...ssolink-skilljar" yields "SkillJar", and
            // the exact comparisons below then match that list spelling.
            var feature = new List<string> { "Newton", "SkillJar", "BSwift", "QuaviVo", "HelpJuice" }
                    .FirstOrDefault(substring => e.IndexOf(substring, StringComparison.OrdinalIgnoreCase) >= 0);

            // A link with no known keyword is silently ignored.
            if (!string.IsNullOrEmpty(feature))
            {
                try
                {
                    if (feature == "Newton")
                    {
                        var navigateToFeature = AppFeature.ATS;
                        await GoToSSO(navigateToFeature, browser, sSOHelper);
                    }
                    else if (feature == "SkillJar")
                    {
                        var navigateToFeature = AppFeature.ZallariaTrainingHub;
                        await GoToSSO(navigateToFeature, browser, sSOHelper);
                    }
                    else if (feature == "BSwift")
                    {
                        var navigateToFeature = AppFeature.Bswift;
                        await GoToSSO(navigateToFeature, browser, sSOHelper);
                    }
                    else if (feature == "HelpJuice")
                    {
                        var navigateToFeature = AppFeature.HelpResources;
                        await GoToSSO(navigateToFeature, browser, sSOHelper);
                    }
                    else if (feature == "QuaviVo")
                    {
                        // The wallet keyword skips SSO and only notifies whichever recipient
                        // registered for this message on the default messenger.
                        WeakReferenceMessenger.Default.Send(new OpenZallariaWalletMessage("GoToZallariaWallet"));
                    }
                }
                catch (Exception exception)
                {
                    // Failures from the SSO lookup or browser launch go only to the console; no
                    // alert is shown.
                    Console.WriteLine("There was an error in Assistant SSO Link handling: \n" + exception);
                }
            }
        }
        else if (e.StartsWith("chunk://www.zallaria.com"))
        {
            _alertsHelper = alertsHelper;
            var uri = new Uri(e.ToString());
            var queryStringDict = HttpUtility.ParseQueryString(uri.Query).ToDictionary();
            queryStringDict.TryGetValue("id", out var chunkIdValue);
            queryStringDict.TryGetValue("partitionNumber", out var partitionNumberValue);
            var chunkId = chunkIdValue as string;
            var partitionNumber = partitionNumberValue as string;

            MainThread.BeginInvokeOnMainThread(async () => //Page has some redraw issues after the rating popup  
            {
                try
                {
                    await Task.Delay(200);

                    // Finds the first conversation holding a chunk document with this id that also
                    // has a partition with this number, compared as strings. If nothing matches,
                    // First throws and the catch shows the alert.
                    var conversationObject = _appUtil.Conversations.First(e => e.ChunkDocumentData != null && e.ChunkDocumentData.Any(e =>
                    {
                        if (e.Id == chunkId)
                        {
                            return e.Partitions.Any(p => p.PartitionNumber == partitionNumber);
                        }
                        else
                        {
                            return false;
                        }
                    }));

                    _logger.TrackEvent("ZallariaAssistant - Clicked on Document Link", new Dictionary<string, string>
                    {
                        { "ConversationId", _appUtil.ConversationId.ToString() },
                        { "DocumentId", conversationObject.MessageId.ToString() }
                    });

                    if (conversationObject != null)
                    {
                        // This takes the first document with the id, and its partition text is
                        // looked up again; the text is null if that document lacks the partition
                        // number.
                        var doc = conversationObject.ChunkDocumentData?.FirstOrDefault(e => e.Id == chunkId);
                        if (doc != null)
                        {
                            _id = doc.Id;
                            _title = doc.Title;
                            _link = doc.Link;
                            _partition = doc.Partitions.FirstOrDefault(e => e.PartitionNumber == partitionNumber)?.Text;
                        }

                        // Passed as a parameter dictionary rather than in the route string, so the
                        // viewer receives the values unencoded as navigation parameters.
                        Dictionary<string, object> queryString = new Dictionary<string, object>
                            {
                                { "id", _id },
                                { "title",  _title},
                                { "link", _link },
                                { "partition", _partition }
                        };

                        await Shell.Current.GoToAsync("//MainTabBar/ChunkViewer", queryString);
                    }
                }
                catch (Exception ex)
                {
                    await _alertsHelper.DisplayAlertAsync("Document Chunk Viewer", "Route configuration in progress - ChunkViewer", "Ok");
                }
            });
        }
        else if (!e.StartsWith("https://appdir/") && !e.StartsWith("data:"))
        {
            // Any other scheme, such as an https benefit link, is handed to the system launcher.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                //For benefit links
                await Launcher.OpenAsync(e);
            });
        }
    }

    /// <summary>
    /// Asks the SSO helper for the feature's link and opens it in the external browser only when
    /// both the result and its Url are non-null; otherwise it does nothing.
    /// </summary>
    private async Task GoToSSO(AppFeature feature, IBrowser browser, ISSOHelper sSOHelper)
    {
        var sso = await sSOHelper.GetSSOLink(feature);

        if (sso?.Url != null)
        {
            await browser.OpenAsync(sso.Url, BrowserLaunchMode.External);
        }
    }
}
