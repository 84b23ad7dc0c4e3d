/*
 * Maps feature flags read as JSON through Newtonsoft to a name and an enabled flag, and lists the
 * flag names the app knows as static string properties.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Schedule;

public class FeatureFlag
{
    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("enabled")]
    public bool Enabled { get; set; }
}

/// <summary>
/// Each property returns the same lowercase literal with a "mobile." prefix on every read, so a
/// lookup against FeatureFlag.Name must match that exact text unless a case-insensitive comparer is
/// used. Blank lines separate the employee keys, the schedule-editing keys, the manager request
/// keys and job costing.
/// </summary>
public class FeatureFlagTypes
{
    public static string RequestsSection => "mobile.requestssection";
    public static string CoverRequest => "mobile.coverrequest";
    public static string DropRequest => "mobile.droprequest";
    public static string TradeRequest => "mobile.traderequest";
    public static string OpenShiftRequest => "mobile.openshiftrequest";
    public static string PickupSection => "mobile.pickupsection";
    public static string ShiftAcknowledgment => "mobile.shiftacknowledgment";
    public static string ShiftAcknowledgmentNotifications => "mobile.shiftacknowledgmentnotifications";
    public static string Availability => "mobile.availability";

    public static string ManageSchedule => "mobile.manageschedule";
    public static string PlusSign => "mobile.plussign";
    public static string EditShift => "mobile.editshift";

    public static string ManageRequests => "mobile.managerequests";
    public static string CoverRequestManager => "mobile.coverrequestmanager";
    public static string DropRequestManager => "mobile.droprequestmanager";
    public static string TradeRequestManager => "mobile.traderequestmanager";
    public static string OpenShiftRequestManager => "mobile.openshiftrequestmanager";

    public static string JobCosting => "mobile.jobcosting";
}
