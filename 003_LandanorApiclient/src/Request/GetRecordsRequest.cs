/*
 * Query for a page of records from a custom object, chosen by view filter name or public id, the
 * adhoc flag, a text query, or criteria with an expression. FieldFormulaNames starts as an empty
 * list and Criterias starts null.
 */
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Request;

public class GetRecordsRequest
{
    public string CustomObjectKey { get; set; }
    public string ViewFilterFormulaName { get; set; }
    public string ViewFilterPublicId { get; set; }
    public bool IsAdhoc { get; set; }
    public string Query { get; set; }
    public int PageSize { get; set; }
    public int PageNumber { get; set; }
    public List<Criteria> Criterias { get; set; }
    public string CriteriaExpression { get; set; }
    public List<string> FieldFormulaNames { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
    public GetRecordsRequest()
    {
        FieldFormulaNames = new List<string>();
    }
}
