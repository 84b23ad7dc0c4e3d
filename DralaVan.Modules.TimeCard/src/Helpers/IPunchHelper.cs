/*
 * Declares the contract for building and submitting time punches. A punch is built either as a
 * quick punch or as a detailed one with status, activity, department, work location, note and
 * labor associations, and offline punches can be synced later.
 */
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;

namespace DralaVan.Modules.TimeCard.Helpers
{
	public interface IPunchHelper
	{
		Punch PunchToSubmit { get; set; }
		Task<bool> TryCreatePunch(string mealAttestationAnswers = "");
		/// <summary>
		/// isMissedPunch is nullable and defaults to null, so callers can leave the missed-punch
		/// state unset instead of passing false.
		/// </summary>
		Task<Punch> PerformPunch(bool? isMissedPunch = null);
		void BuildQuickPunch(string mealAttestationAnswers = "");
		void BuildDetailedPunch(PunchStatusType selectedPunchStatusType, string SelectedActivityType,
		long? SelectedDepartmentIndex, Department SelectedDepartment, WorkLocationResponse selectedWorkLocation,
		string Note, LaborAssociation[] laborAssociations, string mealAttestationAnswers);
		Task SyncOfflinePunch();
	}
}
