using Landanor.ApiClient;
using Landanor.ApiClient.Request;

namespace SharedLibrary.Configuration
{
    /// <summary>
    /// Settings used to reach and sign in to the CRM API.
    /// </summary>
    public class AuthOptions
    {
        public string ApiToken { get; set; }
        public string ApiAddress { get; set; }
        public string ApiUserEmail { get; set; }
        public string ApiUserPassword { get; set; }

        /// <summary>
        /// A CRM client at ApiAddress that signs in with these credentials.
        /// </summary>
        public ApiClient CreateApiClient() =>
            new(ApiAddress, new LoginRequest { Email = ApiUserEmail, Password = ApiUserPassword, ApiToken = ApiToken });
    }
}
