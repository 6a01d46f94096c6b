/*
 * Result of a login: besides BaseResponse's status, message and trace id, it returns the user's
 * identity, language and theme, the company, instance and project database, an access token, a
 * refresh token and an expiration time.
 */
using System.Runtime.Serialization;

namespace Landanor.ApiClient.Response;

[DataContract]
public class AuthenticateResponse : BaseResponse
{
    public long UserId { get; set; }
    public string PublicId { get; set; }
    public string UserName { get; set; }
    public string Name { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string ActiveLanguage { get; set; }
    public string ActiveTheme { get; set; }
    public string Token { get; set; }
    public long CompanyId { get; set; }
    public string InstancePublicId { get; set; }
    public string ProjectDbName { get; set; }
    public string CompanyPublicId { get; set; }
    public bool IsMultiLanguage { get; set; }
    public string RefreshToken { get; set; }
    public DateTime Expiration { get; set; }
    public string Email { get; set; }
}
