/*
 * Picks the visual template for each dashboard feature tile by switching on the tile's feature
 * kind. The template properties are assigned from outside before selection. OnSelectTemplate reads
 * each bound item as a FeatureDataModel and maps its AppFeature to one of them. Most features map
 * directly, Recognition and ScheduleRequests also check item state, and anything unlisted falls
 * back to NoDataTemplate.
 */
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Dashboard.Helpers;

public class DashboardTemplateSelector : DataTemplateSelector
{

    #region Properties
    public DataTemplate NoDataTemplate { get; set; }

    public DataTemplate LabelOnlyTemplate { get; set; }

    public DataTemplate TimeOffTemplate { get; set; }

    public DataTemplate SubtileWithLabelTemplate { get; set; }

    public DataTemplate SubtileWithNoLabelTemplate { get; set; }

    public DataTemplate TimeCardTemplate { get; set; }

    public DataTemplate ZallariaWalletTemplate { get; set; }

    public DataTemplate PayPeriodInsightsTemplate { get; set; }

    public DataTemplate ScheduleTemplate { get; set; }

    public DataTemplate ScheduleRequestsTemplate { get; set; }

    public DataTemplate TimeSheetTemplate { get; set; }

    #endregion

    #region OnSelectTemplate

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // A hard cast, so an item of another type throws InvalidCastException, and a null item
        // passes the cast but then throws NullReferenceException when AppFeature is read.
        var itemModel = (FeatureDataModel)item;

        // Starting from NoDataTemplate means the empty default branch and any feature not named
        // below still get a template rather than null.
        var selectedTemplate = NoDataTemplate;

        switch (itemModel.AppFeature)
        {
            case Shared.Enums.AppFeature.HourAndPay:
            case Shared.Enums.AppFeature.HourAndPayEmployee:
                selectedTemplate = TimeCardTemplate;
                break;
            case Shared.Enums.AppFeature.TimesheetApprovals:
                selectedTemplate = TimeSheetTemplate;
                break;
            // These features are listed explicitly but give the same result as the default branch.
            case Shared.Enums.AppFeature.LearningManagementSystem:
            case Shared.Enums.AppFeature.Reviews:
            case Shared.Enums.AppFeature.SubmitPtoAndTime:
            case Shared.Enums.AppFeature.ManageEmployees:
            case Shared.Enums.AppFeature.Feedback:
            case Shared.Enums.AppFeature.EmployeeInsights:
            case Shared.Enums.AppFeature.OneOnOnes:
            case Shared.Enums.AppFeature.ReportingAndAnalytics:
            case Shared.Enums.AppFeature.TasksEmployee:
            case Shared.Enums.AppFeature.ZallariaPulse:
            case Shared.Enums.AppFeature.TeamsAndDepartments:
            case Shared.Enums.AppFeature.TipsReporting:
                selectedTemplate = NoDataTemplate;
                break;
            case Shared.Enums.AppFeature.ScheduleRequests:
                // Uses ordinary string equality against the localized text for the
                // "ScheduleRequests" key, so a link differing in case, spacing or language falls
                // back to NoDataTemplate.
                selectedTemplate = itemModel.ScheduleRequestsActionLink == TextHelper.GetText("ScheduleRequests") ? ScheduleRequestsTemplate : NoDataTemplate;
                break;
            case Shared.Enums.AppFeature.Recognition:
                // Recognition shows the labelled subtile only when the item is flagged as a
                // subtile; a full-size Recognition tile gets NoDataTemplate.
                selectedTemplate = itemModel.IsSubTile ? SubtileWithLabelTemplate : NoDataTemplate;
                break;
            case Shared.Enums.AppFeature.ZallariaWallet:
                selectedTemplate = ZallariaWalletTemplate;
                break;
            case Shared.Enums.AppFeature.TipCalculator:
            case Shared.Enums.AppFeature.AnnouncementsEmployee:
            case Shared.Enums.AppFeature.CompanyPoliciesAndForms:
            case Shared.Enums.AppFeature.GamesAndPrizes:
            case Shared.Enums.AppFeature.ActivitiesEmployee:
                selectedTemplate = SubtileWithLabelTemplate;
                break;
            // HourCardEmployee is the only feature that uses the subtile layout without a label.
            case Shared.Enums.AppFeature.HourCardEmployee:
                selectedTemplate = SubtileWithNoLabelTemplate;
                break;
            case Shared.Enums.AppFeature.PageI9:
            case Shared.Enums.AppFeature.TasksRecruiting:
            case Shared.Enums.AppFeature.PageW4:
            case Shared.Enums.AppFeature.Requests:
            case Shared.Enums.AppFeature.TalentSearch:
            case Shared.Enums.AppFeature.DirectDeposit:
            case Shared.Enums.AppFeature.RecruitingCandidate:
            case Shared.Enums.AppFeature.ProfileOneOnOneAll:
                selectedTemplate = LabelOnlyTemplate;
                break;
            case Shared.Enums.AppFeature.SubmitPayPeriodTimeOffRequest:
                selectedTemplate = TimeOffTemplate;
                break;
            case Shared.Enums.AppFeature.PayPeriodInsights:
                selectedTemplate = PayPeriodInsightsTemplate;
                break;
            case Shared.Enums.AppFeature.Schedule:
                selectedTemplate = ScheduleTemplate;
                break;
            default:
                break;
        }

        // Returns null if the chosen template property was never assigned, since each case copies
        // the property value as it stands.
        return selectedTemplate;
    }
    #endregion
}
