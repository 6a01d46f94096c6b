/*
 * Joins username and password with a colon and returns the Base64 text, the form used in HTTP
 * Basic authorization, without a "Basic " prefix.
 */
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient;
using System;
using System.Text;

namespace SharedLibrary.Helpers
{
    public class ServicesHelper
    {

        public static string GetAuthorization(string username, string password)
        {
            string userandpwd = username + ":" + password;
            // Encoding.Default is the ANSI code page on .NET Framework but UTF-8 on .NET Core, so
            // non-ASCII credentials may encode differently between the two.
            return Convert.ToBase64String(Encoding.Default.GetBytes(userandpwd));

        }
    }
}
