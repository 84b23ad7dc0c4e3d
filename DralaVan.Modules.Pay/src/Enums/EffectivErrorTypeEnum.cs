/*
 * Five named states, valued zero (NonBlocking) through four (Failed).
 */
namespace DralaVan.Modules.Pay.Enums;

public enum EffectivErrorTypeEnum
{
	NonBlocking,
	Blocking,
	UnVerified,
	Verified,
	Failed
}
