/*
 * Declares SiparisModel, a class that has no members.
 */
namespace RalneTo.SapSiparis.Web.Api.Model
{
    public class SiparisModel
    {
    }
}
