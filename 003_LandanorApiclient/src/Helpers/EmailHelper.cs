/*
 * Text counts as an email address when MailAddress can parse it; any exception, as with null or
 * empty text, gives false.
 */
using System.Net.Mail;

namespace Landanor.ApiClient.Helpers;
public static class EmailHelper
{
    public static bool IsEmail(this string text)
    {
        try
        {
            new MailAddress(text);
            return true;
        }
        catch
        {
            return false;
        }
    }
    public static bool IsNotEmail(this string text) { return !IsEmail(text); }
}
