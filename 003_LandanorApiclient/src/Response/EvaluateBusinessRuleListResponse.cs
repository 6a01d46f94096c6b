/*
 * Collects several business-rule evaluations with validation messages; both lists start empty, so
 * callers can add or iterate without null checks.
 */
namespace Landanor.ApiClient.Response;

public class EvaluateBusinessRuleListResponse : BaseResponse
{
    public List<EvaluateBusinessRuleResponse> BusinessRuleResponses { get; set; }
    public List<ValidationResult> Validations { get; set; }

    public EvaluateBusinessRuleListResponse()
    {
        Validations = new List<ValidationResult>();
        BusinessRuleResponses = new List<EvaluateBusinessRuleResponse>();
    }
}
