/*
 * Fetches one record by public id, optionally limited to a page layout or named fields; the
 * constructor sets both to empty, not null.
 */
namespace Landanor.ApiClient.Request;

public class GetRecordRequest
{
    public string PublicId { get; set; }
    public string CustomObjectKey { get; set; }
    public string PageLayoutFormulaName { get; set; }
    public List<string> FieldFormulaNames { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
    
    public GetRecordRequest()
    {
        FieldFormulaNames = new List<string>();
        PageLayoutFormulaName = string.Empty;
    }
}
