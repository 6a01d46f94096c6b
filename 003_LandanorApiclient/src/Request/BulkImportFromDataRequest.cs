/*
 * Describes a bulk import or update of records into one custom object. It holds the rows to post,
 * whether and when processing starts, which recalculations and business rules to skip, and an
 * optional view filter, relation or parent record scope.
 */
using Landanor.ApiClient.Entities;
using Landanor.ApiClient.Enumerations;
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Request;

public class BulkImportFromDataRequest : BaseRequest
{
    public string CustomObjectKey { get; set; }
    public bool IsUpdateRequest { get; set; }
    public int RequestFromId { get; set; }
    public int ProcessTypeId { get; set; }
    public string ProcessTypeName { get; set; }
    public string Status { get; set; }
    public bool InstantStart { get; set; }
    public DateTime? StartAt { get; set; }
    public bool DoNotCalculateFormulaFields { get; set; }
    public bool DoNotCalculateRollupFields { get; set; }
    public bool DoNotTriggerBusinessRule { get; set; }
    public string Email { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Starts as an empty list, so rows can be added without a null check; KeyValueList has no
    /// initializer and starts null.
    /// </summary>
    public List<PostRecordRequestParameters> PostRecordRequestParametersList { get; set; } = new();
    public string ViewFilterPublicId { get; set; }
    public string LookupRelationFormulaName { get; set; }
    public string ParentRecordPublicId { get; set; }
    
    public bool IsAdhoc { get; set; }
    public List<KeyValue> KeyValueList { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }
}
