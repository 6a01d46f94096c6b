/*
 * One business rule's evaluation with its action results. It does not inherit BaseResponse, and
 * its IsOk is a nullable bool that can stay unset; ActionResponses starts empty.
 */
namespace Landanor.ApiClient.Response;

public class EvaluateBusinessRuleResponse
{
    public string CustomObjectName { get; set; }
    public string BusinessRulePublicId { get; set; }
    public string BusinessRuleName { get; set; }
    public bool IsNotShowResultToClient { get; set; }
    public bool? IsOk { get; set; }
    public string Message { get; set; }
    public List<ProcessBusinessActionResponse> ActionResponses { get; set; }

    public EvaluateBusinessRuleResponse()
    {
        ActionResponses = new List<ProcessBusinessActionResponse>();
    }
}
