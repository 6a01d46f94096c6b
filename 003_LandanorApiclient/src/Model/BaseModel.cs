/*
 * Shared base for the models here: a public id, an outcome flag and message, save-button and
 * redirect choices, and the request's origin, client IP, description and trace id.
 */
using Landanor.ApiClient.Enumerations;

namespace Landanor.ApiClient.Model
{
    public class BaseModel
    {
        public string PublicId { get; set; }
        public string Msg { get; set; }
        public bool IsOk { get; set; }
        public bool IsButtonSaveAndNew { get; set; }
        public bool IsButtonSaveAndClose { get; set; }
        public string RedirectUrl { get; set; }
        public RequestFrom RequestFrom { get; set; }
        public string IpFromRequest { get; set; }
        public string RequestDescription { get; set; }
        public string TraceId { get; set; }
    }
}
