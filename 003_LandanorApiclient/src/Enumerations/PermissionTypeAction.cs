namespace Landanor.ApiClient.Enumerations;

/// <summary>
/// Permission that a secured request needs; document uploads need DocumentCreate.
/// </summary>
public enum PermissionTypeAction
{
    DocumentCreate
}
