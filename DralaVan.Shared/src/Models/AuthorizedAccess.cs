/*
 * Holds a flat set of boolean permission flags that Newtonsoft.Json fills from a JSON object, with
 * each property bound to a fixed key by its JsonProperty attribute. The class has no logic and no
 * defaults of its own, so every flag starts false and stays false when its key is missing from the
 * payload. Callers read the flags directly. Most property names equal their keys but several
 * differ, so the attribute string, not the property name, is the contract with the serialized
 * form.
 */
using Newtonsoft.Json;
namespace DralaVan.Shared.Models;

/// <summary>
/// Every member is a non-nullable bool, so a JSON null for any of these keys makes Newtonsoft throw
/// during deserialization instead of yielding false. Keys in the payload that match no attribute
/// here are ignored under default serializer settings.
/// </summary>
public class AuthorizedAccess
{
    /// <summary>
    /// Serializing an instance writes the attribute names, so the output uses the same keys it was
    /// read from. Renaming the property is invisible in the JSON, while editing the string breaks
    /// the mapping.
    /// </summary>
    [JsonProperty("HasCompensation")]
    public bool HasCompensation { get; set; }

    /// <summary>
    /// When no exact match is found, Newtonsoft matches keys case-insensitively on read, so a
    /// payload key that differs only in letter case still sets this flag and its neighbours.
    /// </summary>
    [JsonProperty("HasESSQuickPunch")]
    public bool HasESSQuickPunch { get; set; }

    [JsonProperty("HasESSDetailPunch")]
    public bool HasESSDetailPunch { get; set; }

    /// <summary>
    /// The key has a Privilege segment that the property name drops, and the same pattern repeats
    /// below. When tracing a value from the payload, search by key rather than by property name.
    /// </summary>
    [JsonProperty("HasPrivilegePunchPerform")]
    public bool HasPunchPerform { get; set; }

    [JsonProperty("HasPrivilegePunchTOD")]
    public bool HasPunchTOD { get; set; }

    [JsonProperty("HasPrivilegeBadgeAndPin")]
    public bool HasBadgeAndPin { get; set; }

    [JsonProperty("HasViewTimeCard")]
    public bool HasViewTimeCard { get; set; }

    [JsonProperty("HasViewTimeSheet")]
    public bool HasViewTimeSheet { get; set; }

    [JsonProperty("HasAddEditDeleteHours")]
    public bool HasAddEditDeleteHours { get; set; }

    [JsonProperty("HasTimeOffBalance")]
    public bool HasTimeOffBalance { get; set; }

    /// <summary>
    /// The plain, Perform and TOD time-off balance flags are three distinct keys. This class never
    /// combines them, so each must be read on its own.
    /// </summary>
    [JsonProperty("HasTimeOffPerformBalance")]
    public bool HasTimeOffPerformBalance { get; set; }

    [JsonProperty("HasTimeOffTODBalance")]
    public bool HasTimeOffTODBalance { get; set; }

    [JsonProperty("HasViewTimeOffAccruals")]
    public bool HasViewTimeOffAccruals { get; set; }

    [JsonProperty("HasPay")]
    public bool HasPay { get; set; }

    [JsonProperty("HasZallariaWallet")]
    public bool HasZallariaWallet { get; set; }

    [JsonProperty("HasViewTaxDocuments")]
    public bool HasViewTaxDocuments { get; set; }

    [JsonProperty("HasViewCheckStub")]
    public bool HasViewCheckStub { get; set; }

    [JsonProperty("HasSchedule")]
    public bool HasSchedule { get; set; }

    [JsonProperty("HasPerformSchedule")]
    public bool HasPerformSchedule { get; set; }

    [JsonProperty("HasBenefits")]
    public bool HasBenefits { get; set; }

    [JsonProperty("HasAccessBenefitsAdvisor")]
    public bool HasAccessBenefitsAdvisor { get; set; }

    [JsonProperty("HasAccessManageBenefits")]
    public bool HasAccessManageBenefits { get; set; }

    [JsonProperty("HasPayDocumentsOnly")]
    public bool HasPayDocumentsOnly { get; set; }

    [JsonProperty("HasEmployeeDirectory")]
    public bool HasEmployeeDirectory { get; set; }

    [JsonProperty("HasViewPublicDocuments")]
    public bool HasViewPublicDocuments { get; set; }

    [JsonProperty("HasRTOPerform")]
    public bool HasRTOPerform { get; set; }

    [JsonProperty("HasRTOTod")]
    public bool HasRTOTod { get; set; }

    [JsonProperty("HasViewTimeOffRequest")]
    public bool HasViewTimeOffRequest { get; set; }

    [JsonProperty("HasCreateTimeOffRequest")]
    public bool HasCreateTimeOffRequest { get; set; }

    /// <summary>
    /// Unlike its neighbours, this key uses an Is prefix instead of Has. It is bound and defaulted
    /// the same way, so a missing key reads as false.
    /// </summary>
    [JsonProperty("IsTerminatedEmployee")]
    public bool IsTerminatedEmployee { get; set; }

    /// <summary>
    /// The key ends in Access while the property name does not. Code and payload refer to this one
    /// flag under two spellings.
    /// </summary>
    [JsonProperty("HasLMSAccess")]
    public bool HasLMS { get; set; }

    [JsonProperty("HasApproveTimeOff")]
    public bool HasApproveTimeOff { get; set; }

    [JsonProperty("HasApproveTimeCard")]
    public bool HasApproveTimeCard { get; set; }

    [JsonProperty("HasViewEmployeeProfile")]
    public bool HasViewEmployeeProfile { get; set; }
    [JsonProperty("HasEmployeeProfilePictureView")]
    public bool HasEmployeeProfilePictureView { get; set; }

    /// <summary>
    /// View and edit flags for the same data are independent. An edit flag of true with its view
    /// flag false is stored exactly as received, with no check between them.
    /// </summary>
    [JsonProperty("HasEmployeeProfilePictureEdit")]
    public bool HasEmployeeProfilePictureEdit { get; set; }

    [JsonProperty("HasPersonalInfoView")]
    public bool HasPersonalInfoView { get; set; }

    [JsonProperty("HasPersonalInfoEdit")]
    public bool HasPersonalInfoEdit { get; set; }

    [JsonProperty("HasInitiatePersonalWorkflow")]
    public bool HasInitiatePersonalWorkflow { get; set; }

    [JsonProperty("HasPersonalContactInfoView")]
    public bool HasPersonalContactInfoView { get; set; }

    [JsonProperty("HasPersonalContactInfoEdit")]
    public bool HasPersonalContactInfoEdit { get; set; }

    [JsonProperty("HasInitiateContactWorkflow")]
    public bool HasInitiateContactWorkflow { get; set; }

    [JsonProperty("HasESSEditPersonalContact")]
    public bool HasESSEditPersonalContact { get; set; }

    [JsonProperty("HasManageMyTeam")]
    public bool HasManageMyTeam { get; set; }

    [JsonProperty("HasManageEmployees")]
    public bool HasManageEmployees { get; set; }

    [JsonProperty("HasViewCompanyCommunications")]
    public bool HasViewCompanyCommunications { get; set; }

    [JsonProperty("HasViewEmployeeNewAccruals")]
    public bool HasViewEmployeeNewAccruals { get; set; }

    [JsonProperty("HasZallariaScheduling")]
    public bool HasZallariaScheduling { get; set; }

    [JsonProperty("HasZallariaSchedulingAdmin")]
    public bool HasZallariaSchedulingAdmin { get; set; }

    /// <summary>
    /// Apart from the Has prefix, the key and the property name share no word. Check this binding
    /// first when the flag seems unset after deserialization.
    /// </summary>
    [JsonProperty("HasNewtonAccess")]
    public bool HasATS { get; set; }

    [JsonProperty("HasEmployeeEmergencyContactView")]
    public bool HasEmployeeEmergencyContactView { get; set; }

    [JsonProperty("HasEmployeeEmergencyContactEdit")]
    public bool HasEmployeeEmergencyContactEdit { get; set; }

    [JsonProperty("HasViewChatMessages")]
    public bool HasViewChatMessages { get; set; }

    [JsonProperty("HasSendChatMessages")]
    public bool HasSendChatMessages { get; set; }

    [JsonProperty("HasSendChatMessagesInChannel")]
    public bool HasSendChatMessagesInChannel { get; set; }

    [JsonProperty("HasCreateChatChannel")]
    public bool HasCreateChatChannel { get; set; }

    [JsonProperty("HasManageChat")]
    public bool HasManageChat { get; set; }

    /// <summary>
    /// The recognition and review flags come in admin, manager and employee triples. Each is a
    /// separate key, and nothing in this class makes one imply another.
    /// </summary>
    [JsonProperty("HasRecognitionAdminAccess")]
    public bool HasRecognitionAdminAccess { get; set; }

    [JsonProperty("HasRecognitionManagerAccess")]
    public bool HasRecognitionManagerAccess { get; set; }

    [JsonProperty("HasRecognitionEmployeeAccess")]
    public bool HasRecognitionEmployeeAccess { get; set; }

    [JsonProperty("HasReviewAdminAccess")]
    public bool HasReviewAdminAccess { get; set; }

    [JsonProperty("HasReviewManagerAccess")]
    public bool HasReviewManagerAccess { get; set; }

    [JsonProperty("HasReviewEmployeeAccess")]
    public bool HasReviewEmployeeAccess { get; set; }

    [JsonProperty("HasQuaviVo")]
    public bool HasQuaviVo { get; set; }

    [JsonProperty("HasMobileSubmitPayrun")]
    public bool HasMobileSubmitPayrun { get; set; }

    [JsonProperty("HasCreateExpenseReports")]
    public bool HasCreateExpenseReports { get; set; }

    [JsonProperty("HasApproveExpenseReports")]
    public bool HasApproveExpenseReports { get; set; }

    [JsonProperty("HasManageClientExpenseAccount")]
    public bool HasManageClientExpenseAccount { get; set; }

    [JsonProperty("HasManageClientExpenseUsers")]
    public bool HasManageClientExpenseUsers { get; set; }

    [JsonProperty("HasViewEmployeeImmunization")]
    public bool HasViewEmployeeImmunization { get; set; }

    [JsonProperty("HasEditEmployeeImmunization")]
    public bool HasEditEmployeeImmunization { get; set; }

    [JsonProperty("HasOfflinePunch")]
    public bool HasOfflinePunch { get; set; }

    [JsonProperty("HasCrewClocking")]
    public bool HasCrewClocking { get; set; }

    /// <summary>
    /// From here through the unit pay-item flag below, each key has a HasPrivilege prefix that the
    /// property name shortens to Has. Both spellings name one flag.
    /// </summary>
    [JsonProperty("HasPrivilegeAddHoursPayItem")]
    public bool HasAddHoursPayItem { get; set; }

    [JsonProperty("HasPrivilegeAddEditDeletePayItem")]
    public bool HasAddEditDeletePayItem { get; set; }

    [JsonProperty("HasPrivilegeAddEditBulkPunches")]
    public bool HasAddEditBulkPunches { get; set; }

    [JsonProperty("HasPrivilegeAddEditDeleteBulkPunches")]
    public bool HasAddEditDeleteBulkPunches { get; set; }

    [JsonProperty("HasPrivilegeEditEngageFeeds")]
    public bool HasEditEngageFeeds { get; set; }

    [JsonProperty("HasPrivilegeViewEngageFeeds")]
    public bool HasViewEngageFeeds { get; set; }

    [JsonProperty("HasPrivilegeCreateEngageBirthdayPosts")]
    public bool HasCreateEngageBirthdayPosts { get; set; }

    [JsonProperty("HasPrivilegeCreateEngageAnniversaryPosts")]
    public bool HasCreateEngageAnniversaryPosts { get; set; }

    [JsonProperty("HasPrivilegeEmployeeWorksheet")]
    public bool HasEmployeeWorksheet { get; set; }

    [JsonProperty("HasPrivilegeAddUnitPayItem")]
    public bool HasAddUnitPayItem { get; set; }

    [JsonProperty("HasMissedPunchAccessMobile")]
    public bool HasMissedPunchAccessMobile { get; set; }

    [JsonProperty("HasEmployeeTaxesView")]
    public bool HasEmployeeTaxesView { get; set; }

    [JsonProperty("HasEmployeeTaxesEdit")]
    public bool HasEmployeeTaxesEdit { get; set; }

    [JsonProperty("HasInitiateTaxWorkflow")]
    public bool HasInitiateTaxWorkflow { get; set; }

    [JsonProperty("HasViewPayInformation")]
    public bool HasViewPayInformation { get; set; }

    [JsonProperty("HasZallariaConversationalAssistant")]
    public bool HasZallariaConversationalAssistant { get; set; }

    [JsonProperty("HasEmployeeDirectDepositView")]
    public bool HasEmployeeDirectDepositView { get; set; }

    [JsonProperty("HasInitiateDirectDepositWorkflow")]
    public bool HasInitiateDirectDepositWorkflow { get; set; }

    /// <summary>
    /// This key and the two after it have no Has prefix in either the key or the property name, so
    /// a search for Has-prefixed names will skip them.
    /// </summary>
    [JsonProperty("ViewEmployeePointBalance")]
    public bool ViewEmployeePointBalance { get; set; }

    [JsonProperty("ViewAlternateEmployeeNumber")]
    public bool ViewAlternateEmployeeNumber { get; set; }

    [JsonProperty("EditAlternateEmployeeNumber")]
    public bool EditAlternateEmployeeNumber { get; set; }

    [JsonProperty("HasZallariaTrainingHub")]
    public bool HasZallariaTrainingHub { get; set; }

    [JsonProperty("HasHelpResources")]
    public bool HasHelpResources { get; set; }

    [JsonProperty("HasViewEmployeePayRates")]
    public bool HasViewEmployeePayRates { get; set; }

    [JsonProperty("HasViewSelfPayRates")]
    public bool HasViewSelfPayRates { get; set; }

    [JsonProperty("HasPathsView")]
    public bool HasPathsView { get; set; }

    [JsonProperty("HasPathsManage")]
    public bool HasPathsManage { get; set; }

    [JsonProperty("HasViewCompensationInformation")]
    public bool HasViewCompensationInformation { get; set; }

    [JsonProperty("HasViewGarvenoRetirementPlan")]
    public bool HasViewGarvenoRetirementPlan { get; set; }

    [JsonProperty("HasAddEditDailyNotes")]
    public bool HasAddEditDailyNotes { get; set; }

    [JsonProperty("HasSkillsView")]
    public bool HasSkillsView { get; set; }

    [JsonProperty("HasViewGarvenoFlockBenefits")]
    public bool HasViewGarvenoFlockBenefits { get; set; }

    [JsonProperty("HasViewPayItem")]
    public bool HasViewPayItem { get; set; }

    /// <summary>
    /// A new flag follows the same pattern: a bool paired with its exact key in a JsonProperty
    /// attribute, reading false when the key is absent.
    /// </summary>
    [JsonProperty("HasApproveMissedPunchRequests")]
    public bool HasApproveMissedPunchRequests { get; set; }
}
