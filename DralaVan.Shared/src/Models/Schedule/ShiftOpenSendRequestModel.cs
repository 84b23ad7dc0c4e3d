/*
 * Pairs a shift identifier with an optional, nullable submit note.
 */
namespace DralaVan.Shared.Models.Schedule
{
    public class ShiftOpenSendRequestModel
    {
        public ShiftIdModel ShiftId { get; set; }
        public string? SubmitNote { get; set; }
    }
}
