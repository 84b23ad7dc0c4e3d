/*
 * Builds the bindings that connect the RequestTimeOff page to RequestTimeOffViewModel, taking
 * every path from nameof so that renaming a view-model member breaks the build instead of leaving
 * a binding that silently finds nothing. The paths are relative and resolve against the
 * BindingContext of whatever element the binding is applied to, since none of them sets a Source.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Models.ManageEmployees;

namespace DralaVan.Modules.TimeOff.Views
{
    public partial class RequestTimeOff : ContentPage
    {
        /// <summary>
        /// Each helper returns a new Binding on every call, so every target gets its own instance.
        /// Helpers that pass no mode use BindingMode.Default, which takes the default mode declared
        /// by the target bindable property.
        /// </summary>
        private static BindingBase HasTimeOffDetailsDataBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.HasTimeOffDetailsData));

        private static BindingBase RefreshObjBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.RefreshObj));

        private static BindingBase NewTORRefreshObjBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.NewTORRefreshObj));

        /// <summary>
        /// The error group (flag, chevron command, header, list height, collapse state and message
        /// list) is mirrored by the warning group below, with matching property names.
        /// </summary>
        private static BindingBase HasErrorBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.HasError));

        /// <summary>
        /// The mode is fixed at OneWay because the view only reads the command object and has no
        /// reason to write one back to the view model.
        /// </summary>
        private static BindingBase ToggleErrorChevronCommandBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ToggleErrorChevronCommand), BindingMode.OneWay);

        private static BindingBase ErrorMessageHeaderBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ErrorMessageHeader));

        private static BindingBase ErrorMessagesHeightBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ErrorMessagesHeight));

        private static BindingBase IsErrorListCollapsedBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.IsErrorListCollapsed));

        private static BindingBase ErrorMessagesBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ErrorMessages));

        private static BindingBase HasWarningBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.HasWarning));

        private static BindingBase ToggleWarningChevronCommandBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ToggleWarningChevronCommand), BindingMode.OneWay);

        private static BindingBase WarningMessageHeaderBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.WarningMessageHeader));

        private static BindingBase WarningMessagesHeightBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.WarningMessagesHeight));

        private static BindingBase IsWarningListCollapsedBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.IsWarningListCollapsed));

        private static BindingBase WarningMessagesBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.WarningMessages));

        private static BindingBase IsRecordAbsenceBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.IsRecordAbsence));

        /// <summary>
        /// This is a two-step path: it resolves EmployeeInfo first and then reads its EmployeeName.
        /// OneWay means the page shows the name but cannot change it.
        /// </summary>
        private static BindingBase EmployeeNameBinding() =>
            new Binding($"{nameof(RequestTimeOffViewModel.EmployeeInfo)}.{nameof(EmployeeInfo.EmployeeName)}", BindingMode.OneWay);

        private static BindingBase FromDateBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.FromDate));

        private static BindingBase FromDayTextBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.FromDayText));

        private static BindingBase ToDateBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ToDate));

        private static BindingBase IsMultiDayBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.IsMultiDay));

        private static BindingBase ToDayTextBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ToDayText));

        private static BindingBase TimeOffTypesBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.TimeOffTypes));

        private static BindingBase TimeOffTypeBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.TimeOffType));

        /// <summary>
        /// This one is also OneWay, like the chevron commands.
        /// </summary>
        private static BindingBase ViewTimeOffRulesCommandBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.ViewTimeOffRulesCommand), BindingMode.OneWay);

        private static BindingBase IsViewTimeOffRuleVisibleBinding() =>
            new Binding(nameof(RequestTimeOffViewModel.IsViewTimeOffRuleVisible));
    }
}
