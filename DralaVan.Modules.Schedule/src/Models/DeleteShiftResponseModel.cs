/*
 * Uses VerificationResult unchanged as the response to a shift delete.
 */
namespace DralaVan.Modules.Schedule.Models
{
	public class DeleteShiftResponseModel : VerificationResult
	{
	}
}
