/*
 * One validation message tied to a record and field. ValidationsToMessage in Extensions joins a
 * list of these into one string using only FieldName and Message.
 */
using Landanor.ApiClient.Enum;

namespace Landanor.ApiClient.Response;

/// <summary>
/// required,unique,also validationRules error messages returned this model.
/// </summary>
public class ValidationResult
{
    public Guid RecordPublicId { get; set; }
    public string FieldPublicId { get; set; }
    public string FieldName { get; set; }
    public string Message { get; set; }
    public string Value { get; set; }
    public ValidationTypes ValidationType { get; set; }
    public bool IsValidationRuleError { get; set; }
    public int LineNumber { get; set; }
    public bool IsShowMessageInModal { get; set; }
    public string LookupRelationPublicId { get; set; }
}
