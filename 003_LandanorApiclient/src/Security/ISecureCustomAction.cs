namespace Landanor.ApiClient.Security;

/// <summary>
/// Marks a request that carries the permission action it needs.
/// </summary>
public interface ISecureCustomAction
{
}
