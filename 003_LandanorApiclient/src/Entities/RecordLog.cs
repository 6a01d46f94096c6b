/*
 * Describes one logged event on a record: who made it, when, and from which IP and country. It
 * also names the view filter or custom object involved, gives the log type and request origin as
 * id-and-name pairs, and carries the record data as key-value entries.
 */
namespace Landanor.ApiClient.Entities
{
    public class RecordLog
    {
        public Guid PublicId { get; set; }
        public string UserName { get; set; }
        public string UserPublicId { get; set; }
        public long CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public Guid RecordPublicId { get; set; }
        public long? ViewFilterId { get; set; }
        public string ViewFilterPublicId { get; set; }
        public long? CustomObjectId { get; set; }
        public string CustomObjectPublicId { get; set; }
        public int LogTypeId { get; set; }
        public string LogType { get; set; }
        public List<KeyValue> RecordData { get; set; }
        public string Ip { get; set; }
        public string CountryCode { get; set; }
        public int RequestFromId { get; set; }
        public string RequestFrom { get; set; }
        public string ReferencePublicId { get; set; }
        public string RequestDescription { get; set; }

        public RecordLog()
        {
            // Starts empty so that entries can be added without a null check.
            RecordData = [];
        }
    }
}
