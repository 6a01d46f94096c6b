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
    }
}
