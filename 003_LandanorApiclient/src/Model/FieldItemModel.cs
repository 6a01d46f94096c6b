/*
 * Represents a named field item with a display order, tied to a custom object and a field by both
 * numeric and public ids.
 */
namespace Landanor.ApiClient.Model
{
    public class FieldItemModel : BaseModel
    {
        public long CustomObjectId { get; set; }
        public string CustomObjectPublicId { get; set; }
        public long FieldId { get; set; }
        public string FieldPublicId { get; set; }
        public int DisplayOrder { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Returns a new model filled from the DTO; this instance is neither read nor changed, and
        /// base result fields other than PublicId stay at their defaults.
        /// </summary>
        public FieldItemModel Map(Dto.FieldItemDto dto)
        {
            var item = new FieldItemModel
            {
                PublicId = dto.PublicId,
                Name = dto.Name,
                DisplayOrder = dto.DisplayOrder,
                CustomObjectId = dto.CustomObjectId,
                CustomObjectPublicId = dto.CustomObjectPublicId,
                FieldId = dto.FieldId,
                FieldPublicId = dto.FieldPublicId
            };
            return item;
        }
    }
}
