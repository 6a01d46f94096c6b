/*
 * Carries the name of one action as a data transfer object.
 */
namespace Landanor.ApiClient.Dto {
    public class ActionPermissionInfo {
        public string ActionName { get; set; }
    }
}
