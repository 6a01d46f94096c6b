/*
 * Carries the same outcome and redirect fields as BaseModel's first six, without inheriting it or
 * the request-tracing fields.
 */
namespace Landanor.ApiClient.Model
{
    public class CustomBaseModel
    {
        public string PublicId { get; set; }
        public string Msg { get; set; }
        public bool IsOk { get; set; }
        public bool IsButtonSaveAndNew { get; set; }
        public bool IsButtonSaveAndClose { get; set; }
        public string RedirectUrl { get; set; }
    }
}
