namespace Landanor.ApiClient.Dto;

/// <summary>
/// Answer of a record create or update: the record's public id.
/// </summary>
public class PostRecordDto
{
    public Guid RecordPublicId { get; set; }
}
