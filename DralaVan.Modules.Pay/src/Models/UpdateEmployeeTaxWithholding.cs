/*
 * Holds one employee tax withholding record for editing. Each ObservableProperty field gets a
 * generated public property that raises change notifications, so bound UI updates as the user
 * edits withholding amounts, dependents, credits and exemptions. The plain auto-properties carry
 * identifiers, filing status and effective dates and raise no notifications.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.Pay.Models;

public partial class UpdateEmployeeTaxWithholding : ObservableObject
{
	/// <summary>
	/// Bindings and code use the generated name AdjustWithholding, not this field; the same holds
	/// for every field marked this way.
	/// </summary>
	[ObservableProperty] private string _adjustWithholding;

	[ObservableProperty] private DateTime? _overrideWithholdingDate;

	[ObservableProperty] private decimal? _amount;

	[ObservableProperty] private decimal? _rate;

	[ObservableProperty] private short? _numberOfQualifiedDependents;

	[ObservableProperty] private short? _numberOfOtherDependents;

	[ObservableProperty] private decimal? _qualifiedDependentCredit;

	[ObservableProperty] private decimal? _otherDependentCredit;

	[ObservableProperty] private double? _totalCredits;

	[ObservableProperty] private bool _isNonResidentAlien;

	[ObservableProperty] private bool _isSpouseWorking;

	[ObservableProperty] private decimal? _exemptionAmount;

	[ObservableProperty] private bool _hasTwoIncomes;

	[ObservableProperty] private decimal? _additionalIncome;

	[ObservableProperty] private decimal? _additionalDeduction;

	[ObservableProperty] private bool _accuracyConfirmation;

	[ObservableProperty] private bool _employeeIsBlind;

	[ObservableProperty] private bool _employeeSpouseIsBlind;

	[ObservableProperty] private bool _hasYoungWorkerExemption;

	[ObservableProperty] private short? _numberOfJointCustodyDependents;

	[ObservableProperty] private bool _hasVeteransExemption;

	/// <summary>
	/// Properties from here down raise no change notification, so a binding to one will not refresh
	/// if it is set after binding.
	/// </summary>
	public string EmployeeTaxWithholdingId { get; set; }

	public int ClientId { get; set; }

	public string EmployeeUid { get; set; }

	public string EmployeeTaxUid { get; set; }

	public string GlobalTaxUid { get; set; }

	public string GlobalCode { get; set; }

	public string Type { get; set; }

	public string HasIncomeTax { get; set; }

	public bool HasWithholding { get; set; }

	/// <summary>
	/// Non-nullable, so an unset start or end date reads as DateTime.MinValue rather than null.
	/// </summary>
	public DateTime EffectiveStartDate { get; set; }

	public string EffectiveStartDateDescription { get; set; }

	public DateTime EffectiveEndDate { get; set; }

	public string FilingStatus { get; set; }

	public int? NumberOfExemptions { get; set; }

	public string FilingStatusDescription { get; set; }

	public Guid? GlobalTaxFilingStatusMappingId { get; set; }

	public short? ApplicableBirthYear { get; set; }

	public string VehicleOperatorLicenseNumber { get; set; }

	public bool TemporaryReplacementWorker { get; set; }
}
