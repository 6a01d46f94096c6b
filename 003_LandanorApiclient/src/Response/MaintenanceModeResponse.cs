/*
 * Maintenance mode state: a Status flag, a reason, and planned start and end times.
 */
namespace Landanor.ApiClient.Response;

public class MaintenanceModeResponse
{
    public bool Status { get; set; }
    public string Reason { get; set; }
    public DateTime PlannedStartedAt { get; set; }
    public DateTime PlannedEndDate { get; set; }
}
