/*
 * Pairs a survey with a shown flag and a URL string.
 */
namespace DralaVan.Shared.Models.TimeCard;

public class AttestationSurveyResponse
{
    public bool HasShown { get; set; }
    public string AttestationUrl { get; set; }

    public AttestationSurvey AttestationSurvey { get; set; }
}
