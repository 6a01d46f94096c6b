/*
 * Fetches chosen fields of one record by its Guid public id, with caller context from BaseRequest.
 */
namespace Landanor.ApiClient.Request;

internal class GetRecordByFieldsRequest : BaseRequest
{
    public string CustomObjectKey { get; set; }
    public Guid RecordPublicId { get; set; }
    public List<string> FieldFormulaNames { get; set; }
}
