/*
 * Sorts the expense report list when a column's sort button is clicked. The button's AutomationId
 * is matched against ColumnSortFilterOrderButton.Columns, where each column name plus "Image"
 * forms the id. That column's stored Sorted direction is read here but not changed.
 * ExpenseReportsList is then replaced with a new list ordered by that column.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Managers;
using System;
using System.Linq;

namespace DralaVan.Modules.Expense.Views
{
	public partial class ExpenseReports : ContentPage
	{
		void SortButtonClicked(object sender, EventArgs e)
		{
			var btn = sender as Button;
			var column = btn.AutomationId; // Filter column
			// First throws InvalidOperationException when no column matches. For example, column
			// "Total" matches id "TotalImage".
			var sortOrder = ColumnSortFilterOrderButton.Columns.First(col => $"{col.Column}Image" == column).Sorted;

			switch (column)
			{
				case "ReportIdImage":
					// Only Ascending sorts upward; any other direction sorts descending. OrderBy
					// is stable, so equal keys keep their previous relative order.
					ExpenseReportsList = sortOrder == SortFilterOrder.Ascending
						? ExpenseReportsList.OrderBy(a => a.ReportId).ToList()
						: ExpenseReportsList.OrderByDescending(a => a.ReportId).ToList();
					break;
				case "TitleImage":
					ExpenseReportsList = sortOrder == SortFilterOrder.Ascending
						? ExpenseReportsList.OrderBy(a => a.Title).ToList()
						: ExpenseReportsList.OrderByDescending(a => a.Title).ToList();
					break;
				case "ReportStartDateImage":
					ExpenseReportsList = sortOrder == SortFilterOrder.Ascending
						? ExpenseReportsList.OrderBy(a => a.ReportstartDate).ToList()
						: ExpenseReportsList.OrderByDescending(a => a.ReportstartDate).ToList();
					break;
				case "ReportEndDateImage":
					ExpenseReportsList = sortOrder == SortFilterOrder.Ascending
						? ExpenseReportsList.OrderBy(a => a.ReportEndDate).ToList()
						: ExpenseReportsList.OrderByDescending(a => a.ReportEndDate).ToList();
					break;
				case "TotalImage":
					ExpenseReportsList = sortOrder == SortFilterOrder.Ascending
						? ExpenseReportsList.OrderBy(a => a.Total).ToList()
						: ExpenseReportsList.OrderByDescending(a => a.Total).ToList();
					break;
				// A matched column without a case here leaves the list unchanged.
				case "CurrencyImage":
					ExpenseReportsList = sortOrder == SortFilterOrder.Ascending
						? ExpenseReportsList.OrderBy(a => a.Currency).ToList()
						: ExpenseReportsList.OrderByDescending(a => a.Currency).ToList();
					break;
			}
		}
	}
}
