/*
 * Holds a user group's data on the client side and builds new instances from two sources: a
 * transfer object received from the API, and a merge of a stored group with a partial update
 * request. Both Map methods return a fresh object and neither reads nor changes the instance they
 * are called on. IsNotValid checks that the group has a usable name.
 */
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Helpers;

namespace Landanor.ApiClient.Model
{
    public class UserGroupModel : BaseModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string UpdatedBy { get; set; }
        public bool IsActive { get; set; }
        public string UserGroupName { get; set; }
        public string UserGroupPublicId { get; set; }
        public string ParentUserGroupName { get; set; }
        public string ParentUserGroupPublicId { get; set; }
        public bool IsSystem { get; set; }
        public string AdminPublicIds { get; set; }
        public string AdminNames { get; set; }
        public string SpecificCode1 { get; set; }
        public string SpecificCode2 { get; set; }
        public string SpecificCode3 { get; set; }

        /// <summary>
        /// True when Name is null, empty or whitespace only, so "  " fails; no other field is
        /// checked.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(Name);
        }

        /// <summary>
        /// Copies the dto field by field; UpdatedBy, UserGroupName and UserGroupPublicId are not
        /// assigned and stay null on the result.
        /// </summary>
        public UserGroupModel Map(UserGroupDto dto)
        {
            var model = new UserGroupModel()
            {
                PublicId = dto.PublicId,
                Name = dto.Name,
                Description = dto.Description,
                IsActive = dto.IsActive,
                ParentUserGroupPublicId = dto.ParentPublicId,
                ParentUserGroupName = dto.ParentName,
                IsSystem = dto.IsSystem,
                AdminPublicIds = dto.AdminPublicIds,
                AdminNames = dto.AdminNames,
                SpecificCode1 = dto.SpecificCode1,
                SpecificCode2 = dto.SpecificCode2,
                SpecificCode3 = dto.SpecificCode3,
                Id = dto.Id,

            };

            return model;
        }

        /// <summary>
        /// Lays a partial request over a stored group. A string field takes the request value
        /// unless it is null, so an empty string does overwrite; PublicId alone also falls back on
        /// empty. A boolean is taken from the request only when the request value is true, so a
        /// stored IsActive of true with a request of false stays true. Id is not copied and stays
        /// 0.
        /// </summary>
        public UserGroupModel Map(UserGroupModel userGroup, UserGroupModel request)
        {
            var model = new UserGroupModel()
            {
                PublicId = string.IsNullOrEmpty(request.PublicId) ? userGroup.PublicId : request.PublicId,
                Name = request.Name == null ? userGroup.Name : request.Name,
                Description = request.Description == null ? userGroup.Description : request.Description,
                IsActive = request.IsActive == false ? userGroup.IsActive : request.IsActive,
                ParentUserGroupPublicId = request.ParentUserGroupPublicId == null ? userGroup.ParentUserGroupPublicId : request.ParentUserGroupPublicId,
                ParentUserGroupName = request.ParentUserGroupName == null ? userGroup.ParentUserGroupName : request.ParentUserGroupName,
                IsSystem = request.IsSystem == false ? userGroup.IsSystem : request.IsSystem,
                AdminPublicIds = request.AdminPublicIds == null ? userGroup.AdminPublicIds : request.AdminPublicIds,
                AdminNames = request.AdminNames == null ? userGroup.AdminNames : request.AdminNames,
                SpecificCode1 = request.SpecificCode1 == null ? userGroup.SpecificCode1 : request.SpecificCode1,
                SpecificCode2 = request.SpecificCode2 == null ? userGroup.SpecificCode2 : request.SpecificCode2,
                SpecificCode3 = request.SpecificCode3 == null ? userGroup.SpecificCode3 : request.SpecificCode3

            };

            return model;
        }
    }
}
