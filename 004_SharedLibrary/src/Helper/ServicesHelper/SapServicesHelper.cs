/*
 * Builds a Basic authorization credential by joining username and password with a colon and
 * base64-encoding the Encoding.Default bytes, without adding a "Basic " prefix.
 */
using System;
using System.Text;

namespace SharedLibrary.Helper.ServicesHelper
{
    public class SapServicesHelper
    {
        public static string GetAuthorization(string username, string password)
        {
            
            string credentials = username + ":" + password;
            return Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(credentials));
            
        }

    }
}
