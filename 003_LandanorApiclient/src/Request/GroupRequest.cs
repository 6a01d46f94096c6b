/*
 * Carries a user or permission group for admin calls, with paging fields, and maps itself into
 * either a UserGroupModel or a PermissionGroupModel. ActionName starts as SystemAdmin and only
 * code in the same assembly can change it.
 */
using Landanor.ApiClient.Enumerations;
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Request;

public class GroupRequest : BaseRequest
{
    public string PublicId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string ParentPublicId { get; set; }
    public string ParentName { get; set; }
    public bool IsActive { get; set; }
    public bool IsGetPermissionFromParent { get; set; }
    public string ActiveMenuPublicId { get; set; }
    public string ActiveMenuName { get; set; }
    public string SpecificCode1 { get; set; }
    public string SpecificCode2 { get; set; }
    public string SpecificCode3 { get; set; }
    public string AdminPublicIds { get; set; }
    public string AdminNames { get; set; }
    public string query { get; set; }
    public int PageNumber { get; set; }
    public int PageSize { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }



    public PermissionTypeAction ActionName { get; internal set; }
    public GroupRequest()
    {
        ActionName = PermissionTypeAction.SystemAdmin;
    }

    public bool IsNotValidGroup()
    {
        // True when PublicId or Name is blank or whitespace-only; no other field is checked.
        return string.IsNullOrWhiteSpace(PublicId) ||
                string.IsNullOrWhiteSpace(Name);
    }

    /// <summary>
    /// Reads only the request argument. UpdatedBy comes from CurrentUserName inherited from
    /// ZalbenoRequest, so it is null unless the caller set it, and ParentPublicId becomes
    /// ParentUserGroupPublicId.
    /// </summary>
    public UserGroupModel MapUserGroupModel(GroupRequest request)
    {
        UserGroupModel model = new UserGroupModel()
        {
            AdminPublicIds = request.AdminPublicIds,
            Description = request.Description,
            IsActive = request.IsActive,
            Name = request.Name,
            ParentUserGroupPublicId = request.ParentPublicId,
            PublicId = request.PublicId,
            SpecificCode1 = request.SpecificCode1,
            SpecificCode2 = request.SpecificCode2,
            SpecificCode3 = request.SpecificCode3,
            UpdatedBy = request.CurrentUserName
        };

        return model;
    }
    /// <summary>
    /// Copies the same fields as MapUserGroupModel plus ActiveMenuPublicId and
    /// IsGetPermissionFromParent, which only permission groups receive. ParentName, AdminNames,
    /// ActiveMenuName and the paging fields go to neither model.
    /// </summary>
    public PermissionGroupModel MapPermissionGroupModel(GroupRequest request)
    {
        PermissionGroupModel model = new PermissionGroupModel()
        {
            AdminPublicIds = request.AdminPublicIds,
            Description = request.Description,
            IsActive = request.IsActive,
            Name = request.Name,
            ParentPermissionGroupPublicId = request.ParentPublicId,
            PublicId = request.PublicId,
            SpecificCode1 = request.SpecificCode1,
            SpecificCode2 = request.SpecificCode2,
            SpecificCode3 = request.SpecificCode3,
            UpdatedBy = request.CurrentUserName,
            ActiveMenuPublicId = request.ActiveMenuPublicId,
            IsGetPermissionFromParent = request.IsGetPermissionFromParent
        };

        return model;
    }
}
