/*
 * Represents a permission group with its parent link, admin list, active menu and three specific
 * codes. One Map overload builds a model from a PermissionGroupDto. The other merges an update
 * request onto an existing group, taking each request value that is set and otherwise keeping the
 * stored one. IsNotValid requires only a non-blank name.
 */
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Model;

public class PermissionGroupModel : BaseModel
{
    /// <summary>
    /// Declared without override, so it hides any Id inherited from BaseModel, just as FieldModel's
    /// does. Reads through a BaseModel reference do not see values set here.
    /// </summary>
    public long Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string UpdatedBy { get; set; }
    public bool IsActive { get; set; }
    public bool IsGetPermissionFromParent { get; set; }
    public string ParentPermissionGroupName { get; set; }
    public long? ParentPermissionGroupId { get; set; }
    public string ParentPermissionGroupPublicId { get; set; }

    public string AdminPublicIds { get; set; }
    public string AdminNames { get; set; }

    public string ActiveMenuPublicId { get; set; }
    public string ActiveMenuName { get; set; }
    public string SpecificCode1 { get; set; }
    public string SpecificCode2 { get; set; }
    public string SpecificCode3 { get; set; }
    public bool IsNotValid()
    {
        return string.IsNullOrWhiteSpace(Name);
    }
    #region Mapping

    /// <summary>
    /// Returns a new merged model and changes neither argument; both must be non-null. A string
    /// from the request wins unless it is null, so an empty string does replace the stored text;
    /// PublicId instead uses IsNullOrEmpty, so an empty request id falls back to the stored one. A
    /// boolean from the request is used only when it is true: with stored IsActive true and request
    /// false, the result stays true. Id, ParentPermissionGroupId and UpdatedBy are not merged and
    /// keep their defaults.
    /// </summary>
    public PermissionGroupModel Map(PermissionGroupModel permissionGroup, PermissionGroupModel request)
    {
        PermissionGroupModel model = new PermissionGroupModel()
        {
            PublicId = string.IsNullOrEmpty(request.PublicId) ? permissionGroup.PublicId : request.PublicId,
            Name = request.Name == null ? permissionGroup.Name : request.Name,
            Description = request.Description == null ? permissionGroup.Description : request.Description,
            IsActive = !request.IsActive ? permissionGroup.IsActive : request.IsActive,
            ParentPermissionGroupPublicId = request.ParentPermissionGroupPublicId == null ? permissionGroup.ParentPermissionGroupPublicId : request.ParentPermissionGroupPublicId,
            ParentPermissionGroupName = request.ParentPermissionGroupName == null ? permissionGroup.ParentPermissionGroupName : request.ParentPermissionGroupName,
            IsGetPermissionFromParent = !request.IsGetPermissionFromParent ? permissionGroup.IsGetPermissionFromParent : request.IsGetPermissionFromParent,
            AdminPublicIds = request.AdminPublicIds == null ? permissionGroup.AdminPublicIds : request.AdminPublicIds,
            AdminNames = request.AdminNames == null ? permissionGroup.AdminNames : request.AdminNames,
            ActiveMenuPublicId = request.ActiveMenuPublicId == null ? permissionGroup.ActiveMenuPublicId : request.ActiveMenuPublicId,
            ActiveMenuName = request.ActiveMenuName == null ? permissionGroup.ActiveMenuName : request.ActiveMenuName,
            SpecificCode1 = request.SpecificCode1 == null ? permissionGroup.SpecificCode1 : request.SpecificCode1,
            SpecificCode2 = request.SpecificCode2 == null ? permissionGroup.SpecificCode2 : request.SpecificCode2,
            SpecificCode3 = request.SpecificCode3 == null ? permissionGroup.SpecificCode3 : request.SpecificCode3

        };
        return model;
    }

    /// <summary>
    /// Copies dto into a new model, feeding dto.ParentId, ParentPublicId and ParentName into the
    /// ParentPermissionGroup properties. UpdatedBy is not assigned.
    /// </summary>
    public PermissionGroupModel Map(PermissionGroupDto dto)
    {
        PermissionGroupModel model = new PermissionGroupModel()
        {
            Id = dto.Id,
            PublicId = dto.PublicId,
            Name = dto.Name,
            Description = dto.Description,
            IsActive = dto.IsActive,
            IsGetPermissionFromParent = dto.IsGetPermissionFromParent,
            ParentPermissionGroupId = dto.ParentId,
            ParentPermissionGroupPublicId = dto.ParentPublicId,
            ParentPermissionGroupName = dto.ParentName,
            AdminPublicIds = dto.AdminPublicIds,
            AdminNames = dto.AdminNames,
            ActiveMenuPublicId = dto.ActiveMenuPublicId,
            ActiveMenuName = dto.ActiveMenuName,
            SpecificCode1 = dto.SpecificCode1,
            SpecificCode2 = dto.SpecificCode2,
            SpecificCode3 = dto.SpecificCode3
        };
        return model;
    }

    #endregion
}
