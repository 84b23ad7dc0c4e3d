/*
 * One field's old and new values in a change request, plus masking, view and edit flags.
 */
namespace DralaVan.Modules.Pay.Models;

public class ChangedField
{
	public string FieldName { get; set; }

	public string OldValue { get; set; }

	public string NewValue { get; set; }

	public bool? IsMasked { get; set; }

	public bool CanViewField { get; set; }

	public bool CanEditField { get; set; }
}
