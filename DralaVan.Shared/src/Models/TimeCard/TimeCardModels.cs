namespace DralaVan.Shared.Models.TimeCard
{
    /// <summary>
    /// A punch of a time card, as sent and received by the time service.
    /// </summary>
    public class PunchData
    {
        public Guid? PunchId { get; set; }
        public DateTime? PunchTime { get; set; }
        public string PunchType { get; set; }
        public Note Note { get; set; }
    }

    public class LaborAssociation
    {
        public Guid LaborCategoryId { get; set; }
        public Guid LaborCodeId { get; set; }
    }
}
