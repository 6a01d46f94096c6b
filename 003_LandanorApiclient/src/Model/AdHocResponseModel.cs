/*
 * Adds a custom object key and a view filter formula name and public id to the shared result
 * fields.
 */
namespace Landanor.ApiClient.Model
{
    public class AdHocResponseModel: BaseModel
    {
        public string CustomObjectKey { get; set; }
        public string ViewFilterFormulaName { get; set; }
        public string ViewFilterPublicId { get; set; }
    }
}
