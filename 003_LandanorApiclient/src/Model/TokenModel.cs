/*
 * Holds an access token and a refresh token with their expiry times, plus a numeric request-source
 * type id.
 */
using System;
namespace Landanor.ApiClient.Model;

public class TokenModel : BaseModel
{
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public DateTime AccessTokenExpiration { get; set; }
    public DateTime ResfreshTokenExpiration { get; set; }
    public int AuthRequestFromTypeId { get; set; }

}
