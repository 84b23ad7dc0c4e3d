/*
 * Reads accrual figures for the pay stub comparison page out of a ComparePayStubsViewModel, down
 * the path view model, ComparePayStubsData, Accruals. Each value has a getter that returns a
 * (value, found) pair, plus static functions that hand back each object along its path. Only
 * AccrualsDistribution also has a setter.
 */
using DralaVan.Modules.Pay.ViewModels;


namespace DralaVan.Modules.Pay.Views;

public partial class ComparePayStubs : ContentPage
{
	/// <summary>
	/// When the view model, its data or its Accruals is null, default yields (null, false), so
	/// callers can tell an unresolved path from a real null total.
	/// </summary>
	private static (string ToTotalToDisplay, bool _) GetToTotalToDisplay(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel?.ComparePayStubsData?.Accruals is { } accruals ? (accruals.ToTotalToDisplay, true) : default;
	/// <summary>
	/// The source functions return the objects of the path in order, outermost first; past the view
	/// model they dereference without null checks, so they assume ComparePayStubsData (and Accruals
	/// where read) is set.
	/// </summary>
	private static object ToTotalSourceViewModel(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel;
	private static object ToTotalSourceData(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData;
	private static object ToTotalSourceAccruals(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData.Accruals;

	/// <summary>
	/// The collection lives on ComparePayStubsData itself, so only the data needs to be non-null
	/// here; a null Accruals does not matter.
	/// </summary>
	private static (System.Collections.ObjectModel.ObservableCollection<DralaVan.Modules.Pay.Models.PaystubItemVariance> AccrualsDistribution, bool _) GetAccrualsDistribution(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel?.ComparePayStubsData is { } data ? (data.AccrualsDistribution, true) : default;
	/// <summary>
	/// When the view model or its data is null, the assignment is skipped silently, with no error.
	/// </summary>
	private static void SetAccrualsDistribution(ComparePayStubsViewModel payStubsCompareViewModel, System.Collections.ObjectModel.ObservableCollection<DralaVan.Modules.Pay.Models.PaystubItemVariance> accrualsDistribution) { if (payStubsCompareViewModel?.ComparePayStubsData is not null) payStubsCompareViewModel.ComparePayStubsData.AccrualsDistribution = accrualsDistribution; }
	/// <summary>
	/// Only two sources here, since the path ends at ComparePayStubsData.
	/// </summary>
	private static object AccrualsDistributionSourceViewModel(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel;
	private static object AccrualsDistributionSourceData(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData;

	/// <summary>
	/// Same pattern as the To total: a missing level yields (null, false).
	/// </summary>
	private static (string FromTotalToDisplay, bool _) GetFromTotalToDisplay(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel?.ComparePayStubsData?.Accruals is { } accruals ? (accruals.FromTotalToDisplay, true) : default;
	private static object FromTotalSourceViewModel(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel;
	private static object FromTotalSourceData(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData;
	private static object FromTotalSourceAccruals(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData.Accruals;

	/// <summary>
	/// For a bool the default pair is (false, false), so a missing Accruals hides the icon but
	/// still reports the path as unresolved.
	/// </summary>
	private static (bool ShowVarianceIcon, bool _) GetShowVarianceIcon(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel?.ComparePayStubsData?.Accruals is { } accruals ? (accruals.ShowVarianceIcon, true) : default;
	private static object ShowVarianceIconSourceViewModel(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel;
	private static object ShowVarianceIconSourceData(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData;
	private static object ShowVarianceIconSourceAccruals(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData.Accruals;

	/// <summary>
	/// Reads Accruals.ToTotalToDisplay through the same three-level path as GetToTotalToDisplay,
	/// with its own set of source functions.
	/// </summary>
	private static (string ToTotalToDisplay, bool _) GetVarianceToTotalToDisplay(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel?.ComparePayStubsData?.Accruals is { } accruals ? (accruals.ToTotalToDisplay, true) : default;
	private static object VarianceToTotalSourceViewModel(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel;
	private static object VarianceToTotalSourceData(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData;
	private static object VarianceToTotalSourceAccruals(ComparePayStubsViewModel payStubsCompareViewModel) => payStubsCompareViewModel.ComparePayStubsData.Accruals;
}
