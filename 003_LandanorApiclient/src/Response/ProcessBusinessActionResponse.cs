namespace Landanor.ApiClient.Response;

/// <summary>
/// Result of running one business rule action: response text, the rule and action it came from, the
/// DownloadResponseAsDocument and IsSynchAction flags, and a validation list that starts empty.
/// </summary>
public class ProcessBusinessActionResponse : BaseResponse
{
    public string ResponseText { get; set; }
    public string BusinessRulePublicId { get; set; }
    public string BusinessRuleName { get; set; }
    public string BusinessRuleActionName { get; set; }
    public string BusinessRuleActionPublicId { get; set; }
    public bool DownloadResponseAsDocument { get; set; } 
    public bool IsSynchAction { get; set; }
    public List<ValidationResult> Validations { get; set; }

    public ProcessBusinessActionResponse()
    {
        Validations = new List<ValidationResult>();
    }
}
