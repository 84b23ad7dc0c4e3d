/*
 * Holds a custom attestation for one employee and its questions. It derives from ObservableObject,
 * but these auto-properties raise no change notifications. AttestationId starts empty and
 * Questions starts as an empty list.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.TimeCard;

public class CustomAttestation : ObservableObject
{
    public int ClientId { get; set; }

    public long EmployeeUid { get; set; }

    public string EmployeeName { get; set; }

    public string Badge { get; set; }

    public DateTime? SurveyDateTime { get; set; }

    public CustomAttestationSource? Source { get; set; }

    public Guid AttestationId { get; set; } = Guid.Empty;

    public List<CustomAttestationQuestion> Questions { get; set; } = new List<CustomAttestationQuestion>();
}
