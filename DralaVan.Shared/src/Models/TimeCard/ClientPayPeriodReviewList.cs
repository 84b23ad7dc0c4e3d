/*
 * Wraps pay period review entries with an untyped validation result.
 */
namespace DralaVan.Shared.Models.TimeCard;

public class ClientPayPeriodReviewList
{
    public List<PayPeriodReviewModel> ClientPayPeriodReview { get; set; }
    public object ValidationResult { get; set; }
}
