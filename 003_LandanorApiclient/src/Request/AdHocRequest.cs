/*
 * Adhoc query inputs: a custom object, a view filter formula name, a criteria list with its
 * expression, and a performance-log flag.
 */
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Request;

public class AdHocRequest
{
    public string CustomObjectKey { get; set; }
    public string ViewFilterFormulaName { get; set; }
    public List<Criteria> _criterias { get; set; }
    public string CriteriaExpression { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
}
