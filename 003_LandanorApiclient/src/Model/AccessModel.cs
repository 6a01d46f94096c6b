/*
 * Holds an access token, refresh token and expiration date alongside an email and password pair.
 */
using System;

namespace Landanor.ApiClient.Model
{
    public class AccessModel
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime ExpirationDate { get; set; }

        public string Email { get; set; }
        public string Password { get; set; }
    }
}
