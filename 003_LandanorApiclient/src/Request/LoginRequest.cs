/*
 * Login credentials; IsNotValid rejects the request when Email, Password or ApiToken is null,
 * empty or whitespace, so all three are required.
 */
namespace Landanor.ApiClient.Request;

public class LoginRequest
{
    public string Email { get; set; }
    public string Password { get; set; }
    public string? ApiToken { get; set; }
    public bool IsNotValid()
    {
        return string.IsNullOrWhiteSpace(Email) ||
               string.IsNullOrWhiteSpace(Password) ||
               string.IsNullOrWhiteSpace(ApiToken);
    }
}
