/*
 * Exposes values and commands held by vm and by vm.SelectedDraftReport as private properties of
 * the page, so page code can read and set them by short names. Nothing is stored on the page
 * itself. Each getter falls back to false, 0 or null when vm (or, where used, the selected report)
 * is null. Each setter does nothing in that case.
 */
using Microsoft.Maui.Graphics;
using DralaVan.Core.Utils;
using DralaVan.Core.ExceptionManagement;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Modules.Expense.ViewModels;
using System.Web;
using DralaVan.Modules.Expense.Models;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using DralaVan.Modules.Expense.Views;
using System.ComponentModel;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Shared.ViewModels;
using CommunityToolkit.Mvvm.Input;


namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseDetailReport : ContentPage
{

    /// <summary>
    /// Reading while vm is null yields false instead of throwing. Writing while vm is null is
    /// dropped, so a value set before vm exists is lost.
    /// </summary>
    bool IsEditingAllowed
    {
        get => vm?.IsEditingAllowed ?? false;
        set { if (vm != null) vm.IsEditingAllowed = value; }
    }

    bool HasViolation
    {
        get => vm?.HasViolation ?? false;
        set { if (vm != null) vm.HasViolation = value; }
    }

    /// <summary>
    /// Returns null when vm is null, so any caller must check for null before executing the
    /// command.
    /// </summary>
    RelayCommand ToggleChevronCommand
    {
        get => vm?.ToggleChevronCommand;
        set { if (vm != null) vm.ToggleChevronCommand = value; }
    }

    bool IsBlockViolationCountHigher
    {
        get => vm?.IsBlockViolationCountHigher ?? false;
        set { if (vm != null) vm.IsBlockViolationCountHigher = value; }
    }

    string PolicyWarningMessageDisplay
    {
        get => vm?.PolicyWarningMessageDisplay;
        set { if (vm != null) vm.PolicyWarningMessageDisplay = value; }
    }

    bool IsPolicyWarningListCollapsed
    {
        get => vm?.IsPolicyWarningListCollapsed ?? false;
        set { if (vm != null) vm.IsPolicyWarningListCollapsed = value; }
    }

    List<WarningViolationMessage> WarningMessage
    {
        get => vm?.WarningMessage;
        set { if (vm != null) vm.WarningMessage = value; }
    }

    /// <summary>
    /// There are two null checks here. If vm is set but SelectedDraftReport is null, the id reads
    /// as 0 and a write is ignored.
    /// </summary>
    int ReportId
    {
        get => vm?.SelectedDraftReport?.ReportId ?? 0;
        set { if (vm?.SelectedDraftReport != null) vm.SelectedDraftReport.ReportId = value; }
    }

    string ReportName
    {
        get => vm?.SelectedDraftReport?.Title;
        set { if (vm?.SelectedDraftReport != null) vm.SelectedDraftReport.Title = value; }
    }

    /// <summary>
    /// Reads and writes SelectedDraftReport.Description, the same value as Description below, so
    /// setting one changes what the other returns.
    /// </summary>
    string ReportDescription
    {
        get => vm?.SelectedDraftReport?.Description;
        set { if (vm?.SelectedDraftReport != null) vm.SelectedDraftReport.Description = value; }
    }

    string Description
    {

        get => vm?.SelectedDraftReport?.Description;
        set { if (vm?.SelectedDraftReport != null) vm.SelectedDraftReport.Description = value; }
    }
    string DateRange
    {
        get => vm?.DateRange;
        set { if (vm != null) vm.DateRange = value; }
    }

    /// <summary>
    /// Maps to the same vm.DateRange value as DateRange above.
    /// </summary>
    string DateRangeLabel
    {
        get => vm?.DateRange;
        set { if (vm != null) vm.DateRange = value; }
    }

    /// <summary>
    /// Reads 0 when vm is null, which cannot be told apart from a real total of 0.
    /// </summary>
    double TotalAmount
    {
        get => vm?.TotalAmount ?? 0;
        set { if (vm != null) vm.TotalAmount = value; }
    }

    /// <summary>
    /// Read-only and typed as object. It returns whatever SelectedDraftReport.Currency holds, or
    /// null when vm or the report is missing.
    /// </summary>
    object Currency
    {
        get => vm?.SelectedDraftReport?.Currency;
    }

    bool IsAddExpenseButton
    {
        get => vm?.IsAddExpenseButton ?? false;
        set { if (vm != null) vm.IsAddExpenseButton = value; }
    }

    /// <summary>
    /// Has no setter, unlike SubmitCommand, so this command can only be changed through vm.
    /// </summary>
    RelayCommand AddExpenseItemCommand
    {
        get => vm?.AddExpenseItemCommand;
    }

    bool HasExpenseItems
    {
        get => vm?.HasExpenseItems ?? false;
        set { if (vm != null) vm.HasExpenseItems = value; }
    }

    RefreshObject RefreshObj
    {
        get => vm?.RefreshObj;
        set { if (vm != null) vm.RefreshObj = value; }
    }

    /// <summary>
    /// Null when either vm or the selected report is null, so code that iterates it must check
    /// first.
    /// </summary>
    List<ExpenseItem> Expenses
    {
        get => vm?.SelectedDraftReport?.Expenses;
        set { if (vm?.SelectedDraftReport != null) vm.SelectedDraftReport.Expenses = value; }
    }

    /// <summary>
    /// Another name for HasExpenseItems; both read and write the same flag.
    /// </summary>
    bool HasItems
    {
        get => vm?.HasExpenseItems ?? false;
        set { if (vm != null) vm.HasExpenseItems = value; }
    }

    bool Empty
    {
        get => vm?.HasExpenseItems ?? false;
        set { if (vm != null) vm.HasExpenseItems = value; }
    }

    bool IsSubmitButton
    {
        get => vm?.IsSubmitButton ?? false;
        set { if (vm != null) vm.IsSubmitButton = value; }
    }

    RelayCommand SubmitCommand
    {
        get => vm?.SubmitCommand;
        set { if (vm != null) vm.SubmitCommand = value; }
    }

    bool IsWithdrawButton
    {
        get => vm?.IsWithdrawButton ?? false;
        set { if (vm != null) vm.IsWithdrawButton = value; }
    }

}
