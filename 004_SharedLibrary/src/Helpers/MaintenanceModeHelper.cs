/*
 * Declares a class holding one private auto-property of type MaintenanceMode.
 */
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient;

namespace SharedLibrary.Helpers
{
    public class MaintenanceModeHelper
    {
        MaintenanceMode MaintenanceMode { get; set; }
    }
}
