/*
 * Result of saving one record: its public id, validation results and business-rule outcome; the
 * constructor creates the list and the response so neither starts null.
 */
namespace Landanor.ApiClient.Response;

public class RecordResponse : BaseResponse
{
    public Guid RecordPublicId { get; set; }
    public List<ValidationResult> Validations { get; set; }
    public EvaluateBusinessRuleResponse BusinessRuleProcessResponse { get; set; }

    public RecordResponse()
    {
        Validations = new List<ValidationResult>();
        BusinessRuleProcessResponse = new EvaluateBusinessRuleResponse();
    }
}
