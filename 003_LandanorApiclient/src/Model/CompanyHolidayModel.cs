/*
 * Represents a named company holiday on a given day, flagged as half-day or not and active or not.
 */
using System;

namespace Landanor.ApiClient.Model
{
    public class CompanyHolidayModel:BaseModel
    {
        public string Name { get; set; }
        public DateTime Day { get; set; }
        public bool IsHalf { get; set; }
        public bool IsActive { get; set; }
    }
}
