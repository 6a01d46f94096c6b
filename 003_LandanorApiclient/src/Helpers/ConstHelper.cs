/*
 * Holds the pipe character as a shared separator constant.
 */
namespace Landanor.ApiClient.Helpers;
public class ConstHelper
{
    public const string SYSTEM_SPERATOR = "|";
}
