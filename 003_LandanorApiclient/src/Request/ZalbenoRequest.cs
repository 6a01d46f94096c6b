/*
 * Holds the calling company, user, instance and project database context that every BaseRequest
 * carries.
 */
namespace Landanor.ApiClient.Request;

public class ZalbenoRequest
{
    public int CurrentCompanyId { get; set; }
    public long CurrentUserId { get; set; }
    public string CurrentUserPublicId { get; set; }
    public string CurrentUserName { get; set; }
    public string CurrentCompanyKey { get; set; }
    public string ProjectDbType { get; set; }
    public string ProjectDbConnection { get; set; }
    public string ProjectDbName { get; set; }
    public string InstancePublicId { get; set; }
    public string CurrentCompanyPublicId { get; set; }
    public bool IsNotValid()
    {
        // Both ids default to 0, so a freshly built request counts as invalid until
        // CurrentCompanyId and CurrentUserId are each at least 1.
        return CurrentCompanyId < 1 || CurrentUserId < 1;
    }
    public bool IsValid()
    {
        return !IsNotValid();
    }
}
