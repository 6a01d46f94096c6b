/*
 * Holds the fields shared by many transfer objects: numeric and public ids, name, active flag,
 * creator and updater ids and names, timestamps and a trace id.
 */
namespace Landanor.ApiClient.Dto
{
    public class BaseDto: ZalbenoDto
    {
        public long Id { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public long UpdatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public long CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
        public string TraceId { get; set; }
    }
}
