/*
 * Sets up the app's Shell. After the XAML loads, the constructor creates the shell view model and
 * makes it the binding context. It then registers the pages that can be reached by name in Shell's
 * global route table, each under nameof its type unless a literal string is given. The route table
 * is static, so these registrations hold for the whole app and must exist before any navigation
 * uses one of these names. After each navigation, OnNavigated checks for a tab switch onto the
 * assistant tab; when it sees one, it has the view model record the switch and the location the
 * user left.
 */
using DralaVan.MAUI.ViewModels;
using DralaVan.Modules.Auth.Views;
using DralaVan.Modules.CompanyNews.Views;
using DralaVan.Modules.Dashboard.Views;
using DralaVan.Modules.ManageEmployees.Views;
using DralaVan.Modules.MyProfile.Views;
using DralaVan.Modules.Schedule.Views;
using DralaVan.Modules.AutoRun.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Settings.Views;
using DralaVan.Modules.Documents.Views;
using DralaVan.Modules.TasksAndNotifications.Views;
using DralaVan.Shared.Views;
using DralaVan.Modules.TimeOff.Views;
using DralaVan.Modules.Pay.Views;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Modules.Reviews.Views;
using DralaVan.Modules.OneOnOnes.Views;
using DralaVan.Modules.TimeCard.Views;
using DralaVan.Modules.TimeSheet.Views;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Modules.CompanyEngagement.Views.Controls;
using DralaVan.Modules.CompanyDirectory.Views;
using DralaVan.Modules.Paths.Views;
using DralaVan.Modules.GroupPunch.Views;
using DralaVan.Modules.Expense.Views;
using DralaVan.Modules.Chat.Views;
using DralaVan.Modules.LearningManagementSystem.Views;
using DralaVan.Modules.Skills.Views;
using DralaVan.Modules.ConversationalAssistant.Views;

namespace DralaVan.MAUI
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Created once in the constructor and also used as BindingContext. The XAML bindings and
        /// the tab tracking in OnNavigated therefore work on one instance, and nothing in this
        /// class reassigns it.
        /// </summary>
        private AppShellViewModel _vm;

        private ShellContent _previousShellContent;

        public AppShell()
        {
            // Loads the XAML structure first: the TabBar and ShellContent items whose Route values
            // make up locations such as the one OnNavigated compares against. Bindings declared
            // there resolve once the binding context is assigned on the next line.
            InitializeComponent();

            // Chained assignment: the new view model is stored in _vm, and the same reference
            // becomes the binding context. Both the XAML and OnNavigated then see the same object.
            BindingContext = _vm = new AppShellViewModel();

            //Login Module
            Routing.RegisterRoute(nameof(LoginView), typeof(LoginView));
            // Each registration maps a route string to a page type. nameof yields only the
            // identifier, so this route is the string "LoadingPage". Renaming the class renames
            // the route, and any navigation by the old literal string would no longer match.
            Routing.RegisterRoute(nameof(LoadingPage), typeof(LoadingPage));
            // The MFA and SSO screens get global routes like the login view. A push by name places
            // them on top of whatever page is current, not under a fixed parent.
            Routing.RegisterRoute(nameof(MFASelectView), typeof(MFASelectView));
            Routing.RegisterRoute(nameof(MFAEnterCodeView), typeof(MFAEnterCodeView));
            Routing.RegisterRoute(nameof(SSOLoginView), typeof(SSOLoginView));

            //Dashboard Module
            Routing.RegisterRoute(nameof(DashboardView), typeof(DashboardView));
            // NavigationView and the profile, Touch ID, manager dashboard and AutoRun pages that
            // follow are grouped with the dashboard. Their route strings are just their type
            // names.
            Routing.RegisterRoute(nameof(NavigationView), typeof(NavigationView));
            Routing.RegisterRoute(nameof(MyProfileView), typeof(MyProfileView));
            Routing.RegisterRoute(nameof(TouchIdView), typeof(TouchIdView));
            Routing.RegisterRoute(nameof(ManagerDashboard), typeof(ManagerDashboard));
            // AutoRun resolves to the type imported from the AutoRun.Views namespace, so this
            // route is the string "AutoRun".
            Routing.RegisterRoute(nameof(AutoRun), typeof(AutoRun));

            //Setitngs Module
            Routing.RegisterRoute(nameof(Settings), typeof(Settings));
            // Each settings subpage has its own route. It can therefore be pushed by name from any
            // tab, not only from the Settings page registered just above.
            Routing.RegisterRoute(nameof(AboutMain), typeof(AboutMain));
            Routing.RegisterRoute(nameof(AccordionLayout), typeof(AccordionLayout));
            Routing.RegisterRoute(nameof(AppFeedback), typeof(AppFeedback));
            Routing.RegisterRoute(nameof(ChangePassword), typeof(ChangePassword));
            Routing.RegisterRoute(nameof(NotificationSettings), typeof(NotificationSettings));
            Routing.RegisterRoute(nameof(FAQ), typeof(FAQ));
            Routing.RegisterRoute(nameof(TermsOfUse), typeof(TermsOfUse));
            Routing.RegisterRoute(nameof(CustomizationPage), typeof(CustomizationPage));

            //CompanyNews Module
            Routing.RegisterRoute(nameof(CompanyNews), typeof(CompanyNews));
            // Detail pages are global routes too. Navigating to "ArticleDetails" with a relative
            // route pushes it onto the current navigation stack.
            Routing.RegisterRoute(nameof(ArticleDetails), typeof(ArticleDetails));

            //My Documents
            Routing.RegisterRoute(nameof(MyDocuments), typeof(MyDocuments));
            // DocumentPdf has a route separate from MyDocuments, so the two appear as separate
            // entries in the navigation stack when one is pushed over the other.
            Routing.RegisterRoute(nameof(DocumentPdf), typeof(DocumentPdf));

            // Tasks
            Routing.RegisterRoute(nameof(TasksAndNotifications), typeof(TasksAndNotifications));

            // Feedback Request
            Routing.RegisterRoute(nameof(FeedbackRequest), typeof(FeedbackRequest));

            // Go To Web
            Routing.RegisterRoute(nameof(GoToWeb), typeof(GoToWeb));

            // No Details
            Routing.RegisterRoute(nameof(NoDetails), typeof(NoDetails));

            // Notification Details
            Routing.RegisterRoute(nameof(NotificationDetails), typeof(NotificationDetails));

            // Process Flow Details
            Routing.RegisterRoute(nameof(ProcessFlow), typeof(ProcessFlow));

            // Workflow
            Routing.RegisterRoute(nameof(Workflow), typeof(Workflow));

            // AcknowledgeOrSign 
            Routing.RegisterRoute(nameof(AcknowledgeOrSign), typeof(AcknowledgeOrSign));

            // Immunization Records View
            Routing.RegisterRoute(nameof(EditImmunization), typeof(EditImmunization));
            // The immunization list and its edit page are separate routes. The edit page can be
            // pushed over the list or reached directly by its own name.
            Routing.RegisterRoute(nameof(ImmunizationRecords), typeof(ImmunizationRecords));

            // Emergency Contacts
            Routing.RegisterRoute(nameof(EmergencyContacts), typeof(EmergencyContacts));
            // The emergency contact list and edit page follow the same list-plus-edit pattern as
            // the immunization routes above.
            Routing.RegisterRoute(nameof(EmergencyContactEdit), typeof(EmergencyContactEdit));

            // Edit Contact
            Routing.RegisterRoute(nameof(EditContact), typeof(EditContact));

            // Edit Personal Infomation
            Routing.RegisterRoute(nameof(EditPersonalInfo), typeof(EditPersonalInfo));

            // Pending Changes
            Routing.RegisterRoute(nameof(PendingChanges), typeof(PendingChanges));
            // CancelPendingChanges has a route of its own next to PendingChanges. Each is
            // addressed by its type name.
            Routing.RegisterRoute(nameof(CancelPendingChanges), typeof(CancelPendingChanges));

            // Apply Filter
            Routing.RegisterRoute(nameof(FilterView), typeof(FilterView));

            // PointsBalance
            Routing.RegisterRoute(nameof(PointsBalanceView), typeof(PointsBalanceView));

            // Schedule
            Routing.RegisterRoute(nameof(ScheduleView), typeof(ScheduleView));
            // The schedule management, request and shift routes below all use their type names. A
            // new schedule page needs a name no other registration in this constructor already
            // uses for a different type.
            Routing.RegisterRoute(nameof(ManageScheduleView), typeof(ManageScheduleView));
            Routing.RegisterRoute(nameof(PickUpRequestDetailsView), typeof(PickUpRequestDetailsView));
            Routing.RegisterRoute(nameof(ShiftOpenSendRequestView), typeof(ShiftOpenSendRequestView));
            Routing.RegisterRoute(nameof(ManageRequestView), typeof(ManageRequestView));
            Routing.RegisterRoute(nameof(ManageRequestDetailsView), typeof(ManageRequestDetailsView));
            Routing.RegisterRoute(nameof(RequestDetailsView), typeof(RequestDetailsView));
            Routing.RegisterRoute(nameof(RequestFiltersView), typeof(RequestFiltersView));
            Routing.RegisterRoute(nameof(ManageScheduleFiltersView), typeof(ManageScheduleFiltersView));
            Routing.RegisterRoute(nameof(ShiftDetailsView), typeof(ShiftDetailsView));
            Routing.RegisterRoute(nameof(ShiftDropView), typeof(ShiftDropView));
            Routing.RegisterRoute(nameof(ShiftCoverView), typeof(ShiftCoverView));
            Routing.RegisterRoute(nameof(ShiftTradeView), typeof(ShiftTradeView));
            Routing.RegisterRoute(nameof(ShiftTradeSendRequestView), typeof(ShiftTradeSendRequestView));
            Routing.RegisterRoute(nameof(ShiftTradeFiltersView), typeof(ShiftTradeFiltersView));
            Routing.RegisterRoute(nameof(AddOrEditAvailabilityView), typeof(AddOrEditAvailabilityView));
            Routing.RegisterRoute(nameof(ShiftRequestsView), typeof(ShiftRequestsView));
            Routing.RegisterRoute(nameof(ShiftRequestDetailsView), typeof(ShiftRequestDetailsView));
            Routing.RegisterRoute(nameof(ShiftCoverSendRequestView), typeof(ShiftCoverSendRequestView));

            // Time Off Tod
            Routing.RegisterRoute(nameof(AddEditTimeOffTod), typeof(AddEditTimeOffTod));
            // The time off pages, including the Tod variants, are each registered under their own
            // type name. A Tod page and its plain counterpart, such as TimeOffDetailTod and
            // TimeOffDetail, are different routes.
            Routing.RegisterRoute(nameof(ManageTimeOffDetail), typeof(ManageTimeOffDetail));
            Routing.RegisterRoute(nameof(ManageTimeOff), typeof(ManageTimeOff));
            Routing.RegisterRoute(nameof(OverlappingTimeOffView), typeof(OverlappingTimeOffView));
            Routing.RegisterRoute(nameof(RequestTimeOff), typeof(RequestTimeOff));
            Routing.RegisterRoute(nameof(TimeOffDetailTod), typeof(TimeOffDetailTod));
            Routing.RegisterRoute(nameof(TimeOffDetail), typeof(TimeOffDetail));
            Routing.RegisterRoute(nameof(TimeOffRules), typeof(TimeOffRules));
            Routing.RegisterRoute(nameof(TimeOff), typeof(TimeOff));

            //Pay
            Routing.RegisterRoute(nameof(Pay), typeof(Pay));
            // Pay subpages each get a route. Paystub lists, comparison, paperless documents, tax
            // documents and withholding are all reachable by name.
            Routing.RegisterRoute(nameof(AllPaystubs), typeof(AllPaystubs));
            Routing.RegisterRoute(nameof(ComparePayStubs), typeof(ComparePayStubs));
            Routing.RegisterRoute(nameof(AllPaystubsLimited), typeof(AllPaystubsLimited));
            Routing.RegisterRoute(nameof(LimitedAccessPaystubDocuments), typeof(LimitedAccessPaystubDocuments));
            Routing.RegisterRoute(nameof(PayDetails), typeof(PayDetails));
            Routing.RegisterRoute(nameof(PaystubsToCompare), typeof(PaystubsToCompare));
            Routing.RegisterRoute(nameof(PaperLessDocumentsDetails), typeof(PaperLessDocumentsDetails));
            // PaperlessCutoffMissedPopup is registered like any page. Navigating to its name goes
            // through Shell routing, just as for the surrounding pages.
            Routing.RegisterRoute(nameof(PaperlessCutoffMissedPopup), typeof(PaperlessCutoffMissedPopup));
            Routing.RegisterRoute(nameof(PaperLessDocumentsSummary), typeof(PaperLessDocumentsSummary));
            Routing.RegisterRoute(nameof(TaxDocs), typeof(TaxDocs));
            Routing.RegisterRoute(nameof(TaxDocumentsSummary), typeof(TaxDocumentsSummary));
            Routing.RegisterRoute(nameof(TurboTaxAd), typeof(TurboTaxAd));
            Routing.RegisterRoute(nameof(WithholdingTaxDetail), typeof(WithholdingTaxDetail));
            Routing.RegisterRoute(nameof(UpdateTaxWithholding), typeof(UpdateTaxWithholding));
            Routing.RegisterRoute(nameof(UpdateTaxformPopup), typeof(UpdateTaxformPopup));
            Routing.RegisterRoute(nameof(UpdateRequest), typeof(UpdateRequest));
            Routing.RegisterRoute(nameof(PaystubsToCompare), typeof(PaystubsToCompare));
            // The direct deposit routes run from the overview to details, add/edit, a popup action
            // and a change request. Each is pushed by its own type name.
            Routing.RegisterRoute(nameof(DirectDepositView), typeof(DirectDepositView));
            Routing.RegisterRoute(nameof(DirectDepositDetailsView), typeof(DirectDepositDetailsView));
            Routing.RegisterRoute(nameof(AddEditDirectDepositAccountView), typeof(AddEditDirectDepositAccountView));
            Routing.RegisterRoute(nameof(DirectDepositPopupAction), typeof(DirectDepositPopupAction));
            Routing.RegisterRoute(nameof(DirectDepositChangeRequestView), typeof(DirectDepositChangeRequestView));
            // StepUpCode is registered inside the Pay group. Its route string is just
            // "StepUpCode".
            Routing.RegisterRoute(nameof(StepUpCode), typeof(StepUpCode));
            Routing.RegisterRoute(nameof(MyPayrates), typeof(MyPayrates));
            Routing.RegisterRoute(nameof(PayrateDetails), typeof(PayrateDetails));
            Routing.RegisterRoute(nameof(EmployeeTransferDepartments), typeof(EmployeeTransferDepartments));

            // Benefits: the Home tile (AppFeature.PerformBenefits) goes to "PerformBenefits"
            Routing.RegisterRoute("PerformBenefits", typeof(DralaVan.Modules.PerformBenefits.Views.Benefits));
            // nameof on a fully qualified name still yields only the last identifier, so this
            // route is "BenefitDetails".
            Routing.RegisterRoute(nameof(DralaVan.Modules.PerformBenefits.Views.BenefitDetails), typeof(DralaVan.Modules.PerformBenefits.Views.BenefitDetails));

            // Manage Employees
            Routing.RegisterRoute(nameof(ManageEmployee), typeof(ManageEmployee));
            // The manage employee routes use their type names. EmployeePayRateDetails, further
            // down, relies on the Pay module route noted in the comment below it.
            Routing.RegisterRoute(nameof(ManageEmployeeSummary), typeof(ManageEmployeeSummary));
            Routing.RegisterRoute(nameof(ManageEmployeeTimeCard), typeof(ManageEmployeeTimeCard));
            Routing.RegisterRoute(nameof(MyTeam), typeof(MyTeam));
            Routing.RegisterRoute(nameof(ManageEmployeeTimeOff), typeof(ManageEmployeeTimeOff));
            Routing.RegisterRoute(nameof(EmployeePayRateDetails), typeof(EmployeePayRateDetails));
            // PayrateTransferDepartments is the Pay module's EmployeeTransferDepartments (registered above), which EmployeePayRateDetails opens
            Routing.RegisterRoute(nameof(BulkPunchByAllocation), typeof(BulkPunchByAllocation));

            // Company Directory
            Routing.RegisterRoute(nameof(CompanyDirectory), typeof(CompanyDirectory));
            // nameof gives "EmployeeProfile" here. The Reviews module has its own EmployeeProfile
            // type, so that one is registered under the literal "EmployeeProfileReviews" below.
            // Routing rejects a second, different type under an existing route string.
            Routing.RegisterRoute(nameof(DralaVan.Modules.CompanyDirectory.Views.EmployeeProfile), typeof(DralaVan.Modules.CompanyDirectory.Views.EmployeeProfile));

            // Recognition
            Routing.RegisterRoute(nameof(EmployeeSearchView), typeof(EmployeeSearchView));
            Routing.RegisterRoute(nameof(GiveRecognitionView), typeof(GiveRecognitionView));
            Routing.RegisterRoute(nameof(Recognitions), typeof(Recognitions));
            Routing.RegisterRoute(nameof(RecognitionDetailView), typeof(RecognitionDetailView));
            // TalentDevelopmentView is registered with the recognition routes. Its route string is
            // its type name.
            Routing.RegisterRoute(nameof(TalentDevelopmentView), typeof(TalentDevelopmentView));

            // Reviews
            Routing.RegisterRoute("EmployeeProfileReviews", typeof(DralaVan.Modules.Reviews.Views.EmployeeProfile));
            // As with EmployeeProfile, these types are named in full, but their routes are the
            // plain strings "ManagerProfile" and "OtherProfile". These strings are free for now;
            // another ManagerProfile type elsewhere would need a different string.
            Routing.RegisterRoute(nameof(DralaVan.Modules.Reviews.Views.ManagerProfile), typeof(DralaVan.Modules.Reviews.Views.ManagerProfile));
            Routing.RegisterRoute(nameof(DralaVan.Modules.Reviews.Views.OtherProfile), typeof(DralaVan.Modules.Reviews.Views.OtherProfile));

            // Each question type is registered under its own name, from QuestionBoolean through
            // QuestionUnsupported. TitleAndDescription and ReviewInfoBlock, further down, are
            // registered the same way.
            Routing.RegisterRoute(nameof(QuestionBoolean), typeof(QuestionBoolean));
            Routing.RegisterRoute(nameof(QuestionLikert), typeof(QuestionLikert));
            Routing.RegisterRoute(nameof(QuestionMultiChoice), typeof(QuestionMultiChoice));
            Routing.RegisterRoute(nameof(QuestionCalculatedRating), typeof(QuestionCalculatedRating));
            Routing.RegisterRoute(nameof(QuestionList), typeof(QuestionList));
            Routing.RegisterRoute(nameof(QuestionRating), typeof(QuestionRating));
            Routing.RegisterRoute(nameof(QuestionText), typeof(QuestionText));
            Routing.RegisterRoute(nameof(QuestionRange), typeof(QuestionRange));
            Routing.RegisterRoute(nameof(QuestionUnsupported), typeof(QuestionUnsupported));
            Routing.RegisterRoute(nameof(TitleAndDescription), typeof(TitleAndDescription));
            Routing.RegisterRoute(nameof(ReviewDetailsView), typeof(ReviewDetailsView));
            Routing.RegisterRoute(nameof(ReviewsList), typeof(ReviewsList));
            Routing.RegisterRoute(nameof(Reviews), typeof(Reviews));
            Routing.RegisterRoute(nameof(ReviewInfoBlock), typeof(ReviewInfoBlock));

            // OneOnOnes
            Routing.RegisterRoute(nameof(OneOnOnes), typeof(OneOnOnes));
            // The one-on-one routes cover details, agenda editing, recurring deletion and
            // rescheduling. The agenda item types that follow (MultiChoiceAgenda, RangeAgenda,
            // TextAgenda, UnsupportedAgenda) are also registered.
            Routing.RegisterRoute(nameof(OneOnOneDetailsView), typeof(OneOnOneDetailsView));
            Routing.RegisterRoute(nameof(EditAgendaView), typeof(EditAgendaView));
            Routing.RegisterRoute(nameof(DeleteRecurringView), typeof(DeleteRecurringView));
            Routing.RegisterRoute(nameof(RescheduleView), typeof(RescheduleView));
            Routing.RegisterRoute(nameof(OneOnOnesInfoBlock), typeof(OneOnOnesInfoBlock));
            Routing.RegisterRoute(nameof(AgendaList), typeof(AgendaList));
            // The type name is AttachementsList, spelled as the class is, and nameof makes that
            // spelling the route string too.
            Routing.RegisterRoute(nameof(AttachementsList), typeof(AttachementsList));
            Routing.RegisterRoute(nameof(MultiChoiceAgenda), typeof(MultiChoiceAgenda));
            Routing.RegisterRoute(nameof(QuestionTitleAndNumbering), typeof(QuestionTitleAndNumbering));
            Routing.RegisterRoute(nameof(RangeAgenda), typeof(RangeAgenda));
            Routing.RegisterRoute(nameof(TextAgenda), typeof(TextAgenda));
            Routing.RegisterRoute(nameof(UnsupportedAgenda), typeof(UnsupportedAgenda));

            // TimeCard (its manager list views are ContentViews: a ContentViewPage holds each)
            Routing.RegisterRoute(nameof(AcknowledgeException), typeof(AcknowledgeException));
            // The TimeCard registrations use plain page types, except the five manager list routes
            // below, which use a wrapper.
            Routing.RegisterRoute(nameof(AddPayItem), typeof(AddPayItem));
            Routing.RegisterRoute(nameof(AddPunchOrHours), typeof(AddPunchOrHours));
            Routing.RegisterRoute(nameof(BulkPunchMultipleDates), typeof(BulkPunchMultipleDates));
            Routing.RegisterRoute(nameof(CreateBulkHours), typeof(CreateBulkHours));
            Routing.RegisterRoute(nameof(CreateUniqueBulkPunches), typeof(CreateUniqueBulkPunches));
            Routing.RegisterRoute(nameof(DetailedPunch), typeof(DetailedPunch));
            Routing.RegisterRoute(nameof(EmployeeAddEditPunchOrHours), typeof(EmployeeAddEditPunchOrHours));
            Routing.RegisterRoute(nameof(HandleMissedPunch), typeof(HandleMissedPunch));
            Routing.RegisterRoute(nameof(HandlePunchLocationRestriction), typeof(HandlePunchLocationRestriction));
            Routing.RegisterRoute(nameof(ManageEmployeePayPeriod), typeof(ManageEmployeePayPeriod));
            Routing.RegisterRoute(nameof(ManageTimeCardDetails), typeof(ManageTimeCardDetails));
            // The route keeps the inner view's name, "ManageTimeCards", but the object built on
            // navigation is ContentViewPage<ManageTimeCards>. Code that checks the current page's
            // type sees the wrapper. The same holds for the four routes after it.
            Routing.RegisterRoute(nameof(ManageTimeCards), typeof(ContentViewPage<ManageTimeCards>));
            Routing.RegisterRoute(nameof(ManageCriticalExceptions), typeof(ContentViewPage<ManageCriticalExceptions>));
            Routing.RegisterRoute(nameof(ManageNonCriticalExceptions), typeof(ContentViewPage<ManageNonCriticalExceptions>));
            Routing.RegisterRoute(nameof(ManageMissedPunchRequests), typeof(ContentViewPage<ManageMissedPunchRequests>));
            Routing.RegisterRoute(nameof(ManagePunchLocationRestrictions), typeof(ContentViewPage<ManagePunchLocationRestrictions>));
            // The attestation, missed punch and survey routes are plain pages again, each under
            // its type name.
            Routing.RegisterRoute(nameof(MealAttestation), typeof(MealAttestation));
            Routing.RegisterRoute(nameof(MissedPunch), typeof(MissedPunch));
            Routing.RegisterRoute(nameof(CustomAttestation), typeof(CustomAttestation));
            Routing.RegisterRoute(nameof(PayPeriodTimeCard), typeof(PayPeriodTimeCard));
            Routing.RegisterRoute(nameof(PunchPayItemAttestation), typeof(PunchPayItemAttestation));
            Routing.RegisterRoute(nameof(PunchSurvey), typeof(PunchSurvey));
            Routing.RegisterRoute(nameof(TimeCardDetails), typeof(TimeCardDetails));
            // The type is spelled out in full, but nameof(TimeCard) still produces the route
            // string "TimeCard".
            Routing.RegisterRoute(nameof(TimeCard), typeof(DralaVan.Modules.TimeCard.Views.TimeCard));
            Routing.RegisterRoute(nameof(ViewAddDailyNoteView), typeof(ViewAddDailyNoteView));
            Routing.RegisterRoute(nameof(ItemLookupView), typeof(ItemLookupView));

            // WalletNavigationAckView is registered on its own, outside any grouped section. Its
            // route is its type name.
            Routing.RegisterRoute(nameof(WalletNavigationAckView), typeof(WalletNavigationAckView));

            //DashboardSelector
            Routing.RegisterRoute(nameof(NORNENIAWebViewPage), typeof(DralaVan.Shared.Views.NORNENIAWebViewPage));

            // Schedule
            Routing.RegisterRoute(nameof(ScheduleView), typeof(ScheduleView));
            // These schedule routes add filters, dropdown option selection, requests, publishing,
            // shift editing, reject reasons, worksite shift details and availability to those
            // registered earlier.
            Routing.RegisterRoute(nameof(ScheduleFiltersView), typeof(ScheduleFiltersView));
            Routing.RegisterRoute(nameof(SelectDropdownOptionsView), typeof(SelectDropdownOptionsView));
            Routing.RegisterRoute(nameof(RequestsView), typeof(RequestsView));
            Routing.RegisterRoute(nameof(PublishScheduleView), typeof(PublishScheduleView));
            Routing.RegisterRoute(nameof(AddEditShiftView), typeof(AddEditShiftView));
            Routing.RegisterRoute(nameof(RejectReasonView), typeof(RejectReasonView));
            Routing.RegisterRoute(nameof(ScheduleGroupWorksiteShiftDetailsView), typeof(ScheduleGroupWorksiteShiftDetailsView));
            Routing.RegisterRoute(nameof(AvailabilityView), typeof(AvailabilityView));

            //Timesheet
            Routing.RegisterRoute(nameof(PayPeriodTimeSheet), typeof(PayPeriodTimeSheet));
            // The timesheet pages follow PayPeriodTimeSheet, each addressed by its own type name.
            Routing.RegisterRoute(nameof(TimeSheetAddEditAllocations), typeof(TimeSheetAddEditAllocations));
            Routing.RegisterRoute(nameof(TimeSheetDetails), typeof(TimeSheetDetails));
            Routing.RegisterRoute(nameof(TimeSheetSummary), typeof(TimeSheetSummary));
            Routing.RegisterRoute(nameof(ItemLookupView), typeof(ItemLookupView));

            //COMPANY ENGAGEMENT
            Routing.RegisterRoute(nameof(AboutGroup), typeof(AboutGroup));
            // MembersControl comes from the CompanyEngagement Views.Controls namespace, as
            // FeedPostControl does below. Both are registered as routes under their type names.
            Routing.RegisterRoute(nameof(MembersControl), typeof(MembersControl));
            Routing.RegisterRoute(nameof(AddGroupMembers), typeof(AddGroupMembers));
            Routing.RegisterRoute(nameof(CreateGroup), typeof(CreateGroup));
            Routing.RegisterRoute(nameof(GroupFeed), typeof(GroupFeed));
            Routing.RegisterRoute(nameof(SelectedGroupMembers), typeof(SelectedGroupMembers));
            Routing.RegisterRoute(nameof(ViewMembers), typeof(ViewMembers));
            // CompanyEngagement is also the Engage tab's content. As with the schedule and menu
            // tabs, a pushed instance is separate from the tab's own page; the tab's route is
            // "Engage", since a tab route that equals a global route makes every way back from two
            // pages deep on that tab ambiguous.
            Routing.RegisterRoute(nameof(CompanyEngagement), typeof(CompanyEngagement));
            // The feed post create/edit and details routes are separate, so editing and viewing a
            // post are different entries in the navigation stack.
            Routing.RegisterRoute(nameof(CreateEditFeedPost), typeof(CreateEditFeedPost));
            Routing.RegisterRoute(nameof(FeedPostDetails), typeof(FeedPostDetails));
            Routing.RegisterRoute(nameof(FeedPostControl), typeof(FeedPostControl));
            Routing.RegisterRoute(nameof(PinnedNews), typeof(PinnedNews));
            Routing.RegisterRoute(nameof(PostReactionDetailed), typeof(PostReactionDetailed));
            // The archived groups page is ArchivedGroupsPage; the route keeps the name the app uses.
            Routing.RegisterRoute("ArchivedGroups", typeof(ArchivedGroupsPage));
            // Filters is the type from the imported Engagement namespaces. Its route is the plain
            // string "Filters", which any other Filters type would have to avoid.
            Routing.RegisterRoute(nameof(Filters), typeof(Filters));
            Routing.RegisterRoute(nameof(PreviewImageOrPdfFile), typeof(PreviewImageOrPdfFile));
            Routing.RegisterRoute(nameof(UpcomingCelebrations), typeof(UpcomingCelebrations));

            // MyPaths
            Routing.RegisterRoute(nameof(MyPaths), typeof(DralaVan.Modules.Paths.Views.MyPaths));

            // GroupPunch
            Routing.RegisterRoute(nameof(AddGroup), typeof(AddGroup));
            // The group punch routes start with AddGroup and AddGroupPunch. Each page, including
            // SubmitGroupPunchTabs, is pushed by its own name.
            Routing.RegisterRoute(nameof(AddGroupPunch), typeof(AddGroupPunch));
            Routing.RegisterRoute(nameof(Employees), typeof(Employees));
            Routing.RegisterRoute(nameof(RecentPunches), typeof(RecentPunches));
            Routing.RegisterRoute(nameof(SubmitGroupPunchTabs), typeof(SubmitGroupPunchTabs));
            Routing.RegisterRoute(nameof(ViewPunchDetails), typeof(ViewPunchDetails));

            // Chat
            Routing.RegisterRoute(nameof(ChatView), typeof(ChatView));
            // The chat routes cover contacts, a conversation, new channel creation and members.
            // ChatView, above, is the entry point by name.
            Routing.RegisterRoute(nameof(ChatContactsView), typeof(ChatContactsView));
            Routing.RegisterRoute(nameof(ConversationView), typeof(ConversationView));
            Routing.RegisterRoute(nameof(NewChannelView), typeof(NewChannelView));
            Routing.RegisterRoute(nameof(ChatMembersView), typeof(ChatMembersView));

            // Expense
            Routing.RegisterRoute(nameof(DralaVan.Modules.Expense.Views.Expense), typeof(DralaVan.Modules.Expense.Views.Expense));
            // The line above names the Expense type in full, but its route is just "Expense". The
            // expense, receipt, approver and attendee routes that follow use their type names.
            Routing.RegisterRoute(nameof(ExpenseReports), typeof(ExpenseReports));
            Routing.RegisterRoute(nameof(CreateReport), typeof(CreateReport));
            Routing.RegisterRoute(nameof(MapAddress), typeof(MapAddress));
            Routing.RegisterRoute(nameof(AddNewAttendee), typeof(AddNewAttendee));
            Routing.RegisterRoute(nameof(MoveExpense), typeof(MoveExpense));
            Routing.RegisterRoute(nameof(UnattachedExpenses), typeof(UnattachedExpenses));
            Routing.RegisterRoute(nameof(ExpenseReceipt), typeof(ExpenseReceipt));
            Routing.RegisterRoute(nameof(MyReceipts), typeof(MyReceipts));
            Routing.RegisterRoute(nameof(NewReceipt), typeof(NewReceipt));
            Routing.RegisterRoute(nameof(ReceiptPreview), typeof(ReceiptPreview));
            // ExpenseItemModelPopup is registered as a route like the surrounding pages.
            Routing.RegisterRoute(nameof(ExpenseItemModelPopup), typeof(ExpenseItemModelPopup));
            Routing.RegisterRoute(nameof(ApproverExpenses), typeof(ApproverExpenses));
            Routing.RegisterRoute(nameof(ApproverExpenseDetail), typeof(ApproverExpenseDetail));
            Routing.RegisterRoute(nameof(ApproverReport), typeof(ApproverReport));
            Routing.RegisterRoute(nameof(ExpenseDetailReport), typeof(ExpenseDetailReport));
            Routing.RegisterRoute(nameof(AddExpenseItem), typeof(AddExpenseItem));
            Routing.RegisterRoute(nameof(ExpenseVendors), typeof(ExpenseVendors));
            Routing.RegisterRoute(nameof(Attendees), typeof(Attendees));
            Routing.RegisterRoute(nameof(ExpenseMileageEntry), typeof(ExpenseMileageEntry));
            Routing.RegisterRoute(nameof(AddAttendees), typeof(AddAttendees));
            Routing.RegisterRoute(nameof(ViewExpense), typeof(ViewExpense));
            Routing.RegisterRoute(nameof(ItemizedExpense), typeof(ItemizedExpense));
            Routing.RegisterRoute(nameof(EditItemizeExpense), typeof(EditItemizeExpense));
            // DepartmentsLookupView closes the Expense group. Like ItemLookupView, it is reached
            // by name.
            Routing.RegisterRoute(nameof(DepartmentsLookupView), typeof(DepartmentsLookupView));

            //AI
            Routing.RegisterRoute(nameof(ZallariaAssistantView), typeof(ZallariaAssistantView));
            // ChunkViewer is registered next to the assistant view. It can be pushed by name from
            // any location, including the assistant tab tracked in OnNavigated.
            Routing.RegisterRoute(nameof(ChunkViewer), typeof(ChunkViewer));

            // LMS
            Routing.RegisterRoute(nameof(AssignedCourses), typeof(AssignedCourses));

            // Garveno Retirement Plan
            Routing.RegisterRoute(nameof(GarvenoRetirementPlanView), typeof(GarvenoRetirementPlanView));

            // Skills
            Routing.RegisterRoute(nameof(Skills), typeof(Skills));
            // The skills edit and add pages are separate routes from Skills itself.
            Routing.RegisterRoute(nameof(EditSkills), typeof(EditSkills));
            Routing.RegisterRoute(nameof(AddSkills), typeof(AddSkills));

            // ImageView
            Routing.RegisterRoute(nameof(ImageView), typeof(ImageView));
        }

        /// <summary>
        /// Runs after every Shell navigation: tab switches, pushes, pops and route changes. It does
        /// tracking work only for the one case tested below.
        /// </summary>
        protected override void OnNavigated(ShellNavigatedEventArgs args)
        {
            // The base Shell handling runs first, so it is unaffected by anything the tracking
            // below does or throws.
            base.OnNavigated(args);
            // Every tracking call is wrapped, so a failure in the view model cannot escape into
            // the navigation pipeline. The navigation has already completed by this point.
            try
            {
                //Track switching to the assistant tab
                if (args?.Current?.Location?.ToString() == "//MainTabBar/ZallariaAssistant" && args != null && args.Source == ShellNavigationSource.ShellSectionChanged)
                {
                    // Fires only when both parts of the test hold. The current location must be
                    // exactly "//MainTabBar/ZallariaAssistant", which is built from the TabBar and
                    // ShellContent Route values in the XAML, so renaming either route silently
                    // stops tracking. The source must be ShellSectionChanged, meaning a switch
                    // between tabs; pushes, pops and other navigations with a different source are
                    // not counted.
                    _vm.TrackNavigateToAssistant();
                    // Stored after tracking succeeds. If TrackNavigateToAssistant throws, the
                    // catch below runs and PreviousShellContent keeps its earlier value. The value
                    // is args.Previous, the location the user was on before switching tabs.
                    _vm.PreviousShellContent = args.Previous;
                }
            }
            catch (Exception ex)
            {
                // Only the message is written; the stack trace is dropped. The exception is not
                // rethrown, so navigation carries on as normal.
                System.Console.WriteLine(ex.Message);
            }
        }
    }
}
