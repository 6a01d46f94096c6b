/*
 * Ties a list of RecordDto records to one lookup relation, referenced by both a numeric id and a
 * public id.
 */
using System.Collections.Generic;
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Model;

internal class LookupRelationsFieldValues : BaseModel
{
    public long LookupRelationId { get; set; }
    public string LookupRelationPublicId { get; set; }
    public List<RecordDto> RecordList { get; set; }
}
