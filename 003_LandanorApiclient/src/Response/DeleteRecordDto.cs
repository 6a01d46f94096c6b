/*
 * Outcome of deleting one record; the constructor creates an empty validation list and an empty
 * business-rule response, so neither starts null.
 */
namespace Landanor.ApiClient.Response;

public class DeleteRecordDto
{
    public Guid RecordPublicId { get; set; }
    public List<ValidationResult> Validations { get; set; }
    public EvaluateBusinessRuleResponse BusinessRuleProcessResponse { get; set; }

    public DeleteRecordDto()
    {
        Validations = new List<ValidationResult>();
        BusinessRuleProcessResponse = new EvaluateBusinessRuleResponse();
    }
}
