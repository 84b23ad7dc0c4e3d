/*
 * Extends a punch with its survey record: an id and date, readable source type and department
 * names, whether it was answered, audit fields and the collected responses.
 */
namespace DralaVan.Shared.Models.TimeCard;

public class AttestationSurvey : AttestationPunch
{
    public Guid AttestationSurveyId { get; set; }

    public DateTime Date { get; set; }

    public string PunchSourceType { get; set; }

    public string Department { get; set; }

    public bool HasSurveyed { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? CreatedDate { get; set; }

    public string UpdatedBy { get; set; }

    public DateTime? UpdatedDate { get; set; }

    public List<AttestationResponse> Responses { get; set; }
}
