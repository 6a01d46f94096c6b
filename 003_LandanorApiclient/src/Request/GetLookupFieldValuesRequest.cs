/*
 * Paged query for a lookup field's values, optionally scoped by a controlling record, a view
 * filter and a text query.
 */
namespace Landanor.ApiClient.Request;

public class GetLookupFieldValuesRequest
{
    public string CustomObjectPublicId { get; set; }
    public string FieldPublicId { get; set; }
    public string ControllingRecordId { get; set; }
    public string ViewFilterId { get; set; }
    public string Query { get; set; }
    public int PageNumber { get; set; }
    public int PageSize { get; set; }
}
