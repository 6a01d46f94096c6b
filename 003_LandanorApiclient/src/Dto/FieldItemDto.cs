namespace Landanor.ApiClient.Dto;

/// <summary>
/// One selectable item of a field, as FieldItemModel.Map reads it.
/// </summary>
public class FieldItemDto
{
    public string PublicId { get; set; }
    public string Name { get; set; }
    public int DisplayOrder { get; set; }
    public long CustomObjectId { get; set; }
    public string CustomObjectPublicId { get; set; }
    public long FieldId { get; set; }
    public string FieldPublicId { get; set; }
}
