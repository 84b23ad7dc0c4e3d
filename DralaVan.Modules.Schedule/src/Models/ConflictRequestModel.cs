/*
 * Carries the two conflict-handling choices, skip and ignore, for a request.
 */
namespace DralaVan.Modules.Schedule.Models
{
	public class ConflictRequestModel
	{
		public bool Skip { get; set; }
		public bool Ignore { get; set; }
	}
}
