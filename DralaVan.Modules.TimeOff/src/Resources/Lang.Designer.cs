namespace DralaVan.Modules.TimeOff.Resources;

using System.CodeDom.Compiler;
using System.ComponentModel;
using global::System.Diagnostics;


/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCodeAttribute()]
internal class Lang {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Lang() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if ((resourceMan == null)) {
                resourceMan = new global::System.Resources.ResourceManager("DralaVan.Modules.TimeOff.Resources.Lang", typeof(Lang).Assembly);
            }
            return resourceMan;
        }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    internal static string AddANote {
        get {
            return ResourceManager.GetString("AddANote", resourceCulture);
        }
    }
    
    internal static string AlertManageTimeOffRequestUpdate {
        get {
            return ResourceManager.GetString("AlertManageTimeOffRequestUpdate", resourceCulture);
        }
    }
    
    internal static string AvailableBenefitBalance {
        get {
            return ResourceManager.GetString("AvailableBenefitBalance", resourceCulture);
        }
    }
    
    internal static string BalanceDetailsSubtitle {
        get {
            return ResourceManager.GetString("BalanceDetailsSubtitle", resourceCulture);
        }
    }
    
    internal static string CancelTORConfirmation {
        get {
            return ResourceManager.GetString("CancelTORConfirmation", resourceCulture);
        }
    }
    
    internal static string CancelTORHeader {
        get {
            return ResourceManager.GetString("CancelTORHeader", resourceCulture);
        }
    }
    
    internal static string CannotWorkFrom {
        get {
            return ResourceManager.GetString("CannotWorkFrom", resourceCulture);
        }
    }
    
    internal static string Close {
        get {
            return ResourceManager.GetString("Close", resourceCulture);
        }
    }
    
    internal static string DaysLimit {
        get {
            return ResourceManager.GetString("DaysLimit", resourceCulture);
        }
    }
    
    internal static string DefaultCancelResponse {
        get {
            return ResourceManager.GetString("DefaultCancelResponse", resourceCulture);
        }
    }
    
    internal static string DefaultDenialResponse {
        get {
            return ResourceManager.GetString("DefaultDenialResponse", resourceCulture);
        }
    }
    
    internal static string Delete {
        get {
            return ResourceManager.GetString("Delete", resourceCulture);
        }
    }
    
    internal static string DeleteTORConfirmation {
        get {
            return ResourceManager.GetString("DeleteTORConfirmation", resourceCulture);
        }
    }
    
    internal static string DeleteTORHeader {
        get {
            return ResourceManager.GetString("DeleteTORHeader", resourceCulture);
        }
    }
    
    internal static string EmployeeCancelDefaultResponse {
        get {
            return ResourceManager.GetString("EmployeeCancelDefaultResponse", resourceCulture);
        }
    }
    
    internal static string ErrorToggleHeaderText {
        get {
            return ResourceManager.GetString("ErrorToggleHeaderText", resourceCulture);
        }
    }
    
    internal static string FullDay {
        get {
            return ResourceManager.GetString("FullDay", resourceCulture);
        }
    }
    
    internal static string HoursUsed {
        get {
            return ResourceManager.GetString("HoursUsed", resourceCulture);
        }
    }
    
    internal static string lblAvailable {
        get {
            return ResourceManager.GetString("lblAvailable", resourceCulture);
        }
    }
    
    internal static string lblAvailableBalanceInfo {
        get {
            return ResourceManager.GetString("lblAvailableBalanceInfo", resourceCulture);
        }
    }
    
    internal static string lblCancelConfirmation {
        get {
            return ResourceManager.GetString("lblCancelConfirmation", resourceCulture);
        }
    }
    
    internal static string lblCancelRequest {
        get {
            return ResourceManager.GetString("lblCancelRequest", resourceCulture);
        }
    }
    
    internal static string lblCancelResponse {
        get {
            return ResourceManager.GetString("lblCancelResponse", resourceCulture);
        }
    }
    
    internal static string lblDenialResponse {
        get {
            return ResourceManager.GetString("lblDenialResponse", resourceCulture);
        }
    }
    
    internal static string lblDeny {
        get {
            return ResourceManager.GetString("lblDeny", resourceCulture);
        }
    }
    
    internal static string lblEmployee {
        get {
            return ResourceManager.GetString("lblEmployee", resourceCulture);
        }
    }
    
    internal static string lblEmployees {
        get {
            return ResourceManager.GetString("lblEmployees", resourceCulture);
        }
    }
    
    internal static string lblEmpNotes {
        get {
            return ResourceManager.GetString("lblEmpNotes", resourceCulture);
        }
    }
    
    internal static string lblHours {
        get {
            return ResourceManager.GetString("lblHours", resourceCulture);
        }
    }
    
    internal static string lblHoursAnd {
        get {
            return ResourceManager.GetString("lblHoursAnd", resourceCulture);
        }
    }
    
    internal static string lblHoursLower {
        get {
            return ResourceManager.GetString("lblHoursLower", resourceCulture);
        }
    }
    
    internal static string lblHrs {
        get {
            return ResourceManager.GetString("lblHrs", resourceCulture);
        }
    }
    
    internal static string lblManagerNotes {
        get {
            return ResourceManager.GetString("lblManagerNotes", resourceCulture);
        }
    }
    
    internal static string lblMinutes {
        get {
            return ResourceManager.GetString("lblMinutes", resourceCulture);
        }
    }
    
    internal static string lblMultipleOverlappingTimeOffs {
        get {
            return ResourceManager.GetString("lblMultipleOverlappingTimeOffs", resourceCulture);
        }
    }
    
    internal static string lblNevermind {
        get {
            return ResourceManager.GetString("lblNevermind", resourceCulture);
        }
    }
    
    internal static string lblNewBalance {
        get {
            return ResourceManager.GetString("lblNewBalance", resourceCulture);
        }
    }
    
    internal static string lblNewBalanceInfo {
        get {
            return ResourceManager.GetString("lblNewBalanceInfo", resourceCulture);
        }
    }
    
    internal static string lblNoNotes {
        get {
            return ResourceManager.GetString("lblNoNotes", resourceCulture);
        }
    }
    
    internal static string lblNotePlaceholder {
        get {
            return ResourceManager.GetString("lblNotePlaceholder", resourceCulture);
        }
    }
    
    internal static string lblNotePlaceholderForManager {
        get {
            return ResourceManager.GetString("lblNotePlaceholderForManager", resourceCulture);
        }
    }
    
    internal static string lblSingleOverlappingTimeOff {
        get {
            return ResourceManager.GetString("lblSingleOverlappingTimeOff", resourceCulture);
        }
    }
    
    internal static string lblSingleOverlappingTimeOffs {
        get {
            return ResourceManager.GetString("lblSingleOverlappingTimeOffs", resourceCulture);
        }
    }
    
    internal static string lblTimeOffApproved {
        get {
            return ResourceManager.GetString("lblTimeOffApproved", resourceCulture);
        }
    }
    
    internal static string lblTimeOffCanceled {
        get {
            return ResourceManager.GetString("lblTimeOffCanceled", resourceCulture);
        }
    }
    
    internal static string lblTimeOffDenied {
        get {
            return ResourceManager.GetString("lblTimeOffDenied", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRefreshError {
        get {
            return ResourceManager.GetString("lblTimeOffRefreshError", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestApproved {
        get {
            return ResourceManager.GetString("lblTimeOffRequestApproved", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestAutoApproved {
        get {
            return ResourceManager.GetString("lblTimeOffRequestAutoApproved", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestCanceled {
        get {
            return ResourceManager.GetString("lblTimeOffRequestCanceled", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestDenied {
        get {
            return ResourceManager.GetString("lblTimeOffRequestDenied", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestAutoDenied {
        get {
            return ResourceManager.GetString("lblTimeOffRequestAutoDenied", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestPending {
        get {
            return ResourceManager.GetString("lblTimeOffRequestPending", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestTodPending {
        get {
            return ResourceManager.GetString("lblTimeOffRequestTodPending", resourceCulture);
        }
    }
    
    internal static string lblTimeOffRequestUpdated {
        get {
            return ResourceManager.GetString("lblTimeOffRequestUpdated", resourceCulture);
        }
    }
    
    internal static string lblTotalHours {
        get {
            return ResourceManager.GetString("lblTotalHours", resourceCulture);
        }
    }
    
    internal static string lblTotalHoursLowerCase {
        get {
            return ResourceManager.GetString("lblTotalHoursLowerCase", resourceCulture);
        }
    }
    
    internal static string lblViewBreakdown {
        get {
            return ResourceManager.GetString("lblViewBreakdown", resourceCulture);
        }
    }
    
    internal static string LoadingTimeOff {
        get {
            return ResourceManager.GetString("LoadingTimeOff", resourceCulture);
        }
    }
    
    internal static string LoadingTimeOffDetails {
        get {
            return ResourceManager.GetString("LoadingTimeOffDetails", resourceCulture);
        }
    }
    
    internal static string LoadingTOR {
        get {
            return ResourceManager.GetString("LoadingTOR", resourceCulture);
        }
    }
    
    internal static string ManagerPartialDay {
        get {
            return ResourceManager.GetString("ManagerPartialDay", resourceCulture);
        }
    }
    
    internal static string NewBenefitBalance {
        get {
            return ResourceManager.GetString("NewBenefitBalance", resourceCulture);
        }
    }
    
    internal static string NewestToOldest {
        get {
            return ResourceManager.GetString("NewestToOldest", resourceCulture);
        }
    }
    
    internal static string NoDatesInRequest {
        get {
            return ResourceManager.GetString("NoDatesInRequest", resourceCulture);
        }
    }
    
    internal static string NoHoursInRequest {
        get {
            return ResourceManager.GetString("NoHoursInRequest", resourceCulture);
        }
    }
    
    internal static string NoManageTimeOffRequests {
        get {
            return ResourceManager.GetString("NoManageTimeOffRequests", resourceCulture);
        }
    }
    
    internal static string NoScheduleInfo {
        get {
            return ResourceManager.GetString("NoScheduleInfo", resourceCulture);
        }
    }
    
    internal static string NotAvailable {
        get {
            return ResourceManager.GetString("NotAvailable", resourceCulture);
        }
    }
    
    internal static string NotesFrom {
        get {
            return ResourceManager.GetString("NotesFrom", resourceCulture);
        }
    }
    
    internal static string NoTimeOffDetailsAvailable {
        get {
            return ResourceManager.GetString("NoTimeOffDetailsAvailable", resourceCulture);
        }
    }
    
    internal static string NoTimeOffPolicies {
        get {
            return ResourceManager.GetString("NoTimeOffPolicies", resourceCulture);
        }
    }
    
    internal static string NoTimeOffPoliciesForUser {
        get {
            return ResourceManager.GetString("NoTimeOffPoliciesForUser", resourceCulture);
        }
    }
    
    internal static string NoTOR {
        get {
            return ResourceManager.GetString("NoTOR", resourceCulture);
        }
    }
    
    internal static string OldestToNewest {
        get {
            return ResourceManager.GetString("OldestToNewest", resourceCulture);
        }
    }
    
    internal static string OneDayOnly {
        get {
            return ResourceManager.GetString("OneDayOnly", resourceCulture);
        }
    }
    
    internal static string OverlappingTimeOff {
        get {
            return ResourceManager.GetString("OverlappingTimeOff", resourceCulture);
        }
    }
    
    internal static string PartialDay {
        get {
            return ResourceManager.GetString("PartialDay", resourceCulture);
        }
    }
    
    internal static string ReasonForCancellation {
        get {
            return ResourceManager.GetString("ReasonForCancellation", resourceCulture);
        }
    }
    
    internal static string RequestedDayRestrictionIncrementalDayWarningEndMessage {
        get {
            return ResourceManager.GetString("RequestedDayRestrictionIncrementalDayWarningEndMessage", resourceCulture);
        }
    }
    
    internal static string RequestedDayRestrictionIncrementalDayWarningStartMessage {
        get {
            return ResourceManager.GetString("RequestedDayRestrictionIncrementalDayWarningStartMessage", resourceCulture);
        }
    }
    
    internal static string RequestedDays {
        get {
            return ResourceManager.GetString("RequestedDays", resourceCulture);
        }
    }
    
    internal static string RequestedDaysAndHours {
        get {
            return ResourceManager.GetString("RequestedDaysAndHours", resourceCulture);
        }
    }
    
    internal static string RequestError {
        get {
            return ResourceManager.GetString("RequestError", resourceCulture);
        }
    }
    
    internal static string RequestTimeOff {
        get {
            return ResourceManager.GetString("RequestTimeOff", resourceCulture);
        }
    }
    
    internal static string ReSubmit {
        get {
            return ResourceManager.GetString("ReSubmit", resourceCulture);
        }
    }
    
    internal static string ScheduleClashWarning {
        get {
            return ResourceManager.GetString("ScheduleClashWarning", resourceCulture);
        }
    }
    
    internal static string ScheduledToWork {
        get {
            return ResourceManager.GetString("ScheduledToWork", resourceCulture);
        }
    }
    
    internal static string ScheduleLoadingError {
        get {
            return ResourceManager.GetString("ScheduleLoadingError", resourceCulture);
        }
    }
    
    internal static string SortBy {
        get {
            return ResourceManager.GetString("SortBy", resourceCulture);
        }
    }
    
    internal static string tbManageTimeOff {
        get {
            return ResourceManager.GetString("tbManageTimeOff", resourceCulture);
        }
    }
    
    internal static string TimeOff {
        get {
            return ResourceManager.GetString("TimeOff", resourceCulture);
        }
    }
    
    internal static string TimeOffAvailable {
        get {
            return ResourceManager.GetString("TimeOffAvailable", resourceCulture);
        }
    }
    
    internal static string TimeOffDetail {
        get {
            return ResourceManager.GetString("TimeOffDetail", resourceCulture);
        }
    }
    
    internal static string TimeOffNotAvaiableDetail {
        get {
            return ResourceManager.GetString("TimeOffNotAvaiableDetail", resourceCulture);
        }
    }
    
    internal static string TimeOffNotAvailableHeader {
        get {
            return ResourceManager.GetString("TimeOffNotAvailableHeader", resourceCulture);
        }
    }
    
    internal static string TimeOffRefreshError {
        get {
            return ResourceManager.GetString("TimeOffRefreshError", resourceCulture);
        }
    }
    
    internal static string TimeOffRules {
        get {
            return ResourceManager.GetString("TimeOffRules", resourceCulture);
        }
    }
    
    internal static string TimeOffType {
        get {
            return ResourceManager.GetString("TimeOffType", resourceCulture);
        }
    }
    
    internal static string TORCanceledToast {
        get {
            return ResourceManager.GetString("TORCanceledToast", resourceCulture);
        }
    }
    
    internal static string TORDeletedToast {
        get {
            return ResourceManager.GetString("TORDeletedToast", resourceCulture);
        }
    }
    
    internal static string TORRefreshError {
        get {
            return ResourceManager.GetString("TORRefreshError", resourceCulture);
        }
    }
    
    internal static string TORSubmittedToast {
        get {
            return ResourceManager.GetString("TORSubmittedToast", resourceCulture);
        }
    }
    
    internal static string TORUpdatedToast {
        get {
            return ResourceManager.GetString("TORUpdatedToast", resourceCulture);
        }
    }
    
    internal static string TotalRequestedHoursErrorMessage {
        get {
            return ResourceManager.GetString("TotalRequestedHoursErrorMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleBAlMaxEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleBAlMaxEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleBAlMaxStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleBAlMaxStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleBAlMinEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleBAlMinEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleBAlMinStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleBAlMinStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleDayRestrictionsIncrementEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleDayRestrictionsIncrementEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleDayRestrictionsIncrementStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleDayRestrictionsIncrementStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleDayRestrictionsMinOrMaxEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleDayRestrictionsMinOrMaxEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleDayRestrictionsMinOrMaxMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleDayRestrictionsMinOrMaxMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleDayRestrictionsMinOrMaxStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleDayRestrictionsMinOrMaxStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleNoRuleMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleNoRuleMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleProbationAdvanceTorRequestEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleProbationAdvanceTorRequestEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleProbationAdvanceTorRequestMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleProbationAdvanceTorRequestMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleProbationAdvanceTorRequestStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleProbationAdvanceTorRequestStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRulePROBRequestedDateEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRulePROBRequestedDateEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRulePROBRequestedDateStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRulePROBRequestedDateStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRulePROBSubmitDateEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRulePROBSubmitDateEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRulePROBSubmitDateStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRulePROBSubmitDateStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleRequestDayRestrictionsNoScheduleShiftMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleRequestDayRestrictionsNoScheduleShiftMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleRequestDaysRestrctionsNoOfDaysEndMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleRequestDaysRestrctionsNoOfDaysEndMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleRequestDaysRestrctionsNoOfDaysStartMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleRequestDaysRestrctionsNoOfDaysStartMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRuleRequestDaysRestrctionsSelectedDaysMessage {
        get {
            return ResourceManager.GetString("ViewTimeOffRuleRequestDaysRestrctionsSelectedDaysMessage", resourceCulture);
        }
    }
    
    internal static string ViewTimeOffRulesText {
        get {
            return ResourceManager.GetString("ViewTimeOffRulesText", resourceCulture);
        }
    }
    
    internal static string WarningToggleHeaderText {
        get {
            return ResourceManager.GetString("WarningToggleHeaderText", resourceCulture);
        }
    }
}
