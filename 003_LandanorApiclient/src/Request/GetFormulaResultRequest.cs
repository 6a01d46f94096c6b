/*
 * Inputs for evaluating a formula on one record of a custom object, with a field type string;
 * internal to this assembly.
 */
namespace Landanor.ApiClient.Request;

internal class GetFormulaResultRequest
{
    public string CustomObjectKey { get; set; }
    public string RecordPublicId { get; set; }
    public string Formula { get; set; }
    public string FieldType { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
}
