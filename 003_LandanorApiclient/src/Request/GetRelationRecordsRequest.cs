/*
 * Pages through records linked to a parent record through a lookup relation, optionally narrowed
 * by view filter and query; the constructor makes FieldFormulaNames an empty list and Query an
 * empty string, not null.
 */
namespace Landanor.ApiClient.Request;

public class GetRelationRecordsRequest
{
    public string ParentRecordPublicId { get; set; }
    public string LookupRelationFormulaName { get; set; }
    public string ViewFilterName { get; set; }
    public string Query { get; set; }
    public int PageSize { get; set; }
    public int PageNumber { get; set; }
    public List<string> FieldFormulaNames { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
    public GetRelationRecordsRequest()
    {
        FieldFormulaNames = new List<string>();
        Query = string.Empty;
    }
}
