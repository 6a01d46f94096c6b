namespace Landanor.ApiClient.Enumerations;

/// <summary>
/// Where a request comes from; BaseRequest and BaseModel default to Web.
/// </summary>
public enum RequestFrom
{
    Web
}
