/*
 * A counting query with the same filter options as GetRecordsRequest but no paging or field
 * selection; Criterias has no initializer and starts null.
 */
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Request;

public class GetRecordsCountRequest
{
    public string CustomObjectKey { get; set; }
    public string ViewFilterFormulaName { get; set; }
    public string Query { get; set; }
    public bool IsAdhoc { get; set; }
    public bool GetOnlyCount { get; set; }
    public string ViewFilterPublicId { get; set; }
    public List<Criteria> Criterias { get; set; }
    public string CriteriaExpression { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
}
