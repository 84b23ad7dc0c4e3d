namespace DralaVan.Shared.Models.TasksAndNotifications
{
    /// <summary>
    /// Body of POST /mobilehrservice/api/v3/acknowledgedocument (TasksAndNotifications' AcknowledgeOrSign).
    /// </summary>
    public class AcknowledgeDocumentRequestModel
    {
        public int companyId { get; set; }
        public int clientId { get; set; }
        public long employeeUid { get; set; }
        public Guid taskGuid { get; set; }
        public string taskType { get; set; }
        public string Signature { get; set; }
        public string documentId { get; set; }
        public int eventId { get; set; }
    }
}
