/*
 * Carries record public ids together with a validation result list and a business rule response.
 * The constructor creates both, so neither is null on a new instance.
 */
using Landanor.ApiClient.Response;
using System;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model;

internal class RecordResponseModel:BaseModel
{
    public Guid RecordPublicId { get; set; }
    public Guid NewRecordPublicId { get; set; }
    public List<ValidationResult> Validations { get; set; }
    public EvaluateBusinessRuleResponse BusinessRuleProcessResponse { get; set; }

    public RecordResponseModel()
    {
        Validations = new List<ValidationResult>();
        BusinessRuleProcessResponse = new EvaluateBusinessRuleResponse();
    }
}
