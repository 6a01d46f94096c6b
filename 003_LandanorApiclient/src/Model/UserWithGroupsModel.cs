/*
 * Client-side view of a user together with the permission groups and user groups they belong to;
 * Map fills a new instance from the API transfer object and leaves the one it is called on
 * untouched.
 */
using Landanor.ApiClient.Dto;
using System;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model
{
    public class UserWithGroupsModel : BaseModel
    {
        public string Email { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public Dictionary<string, string> PermissionGroups { get; set; }
        public Dictionary<string, string> UserGroups { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsTwoFactorDefined { get; set; }
        public DateTime? PassiveDate { get; set; } 

        /// <summary>
        /// Name is built as "FirstName LastName" with one space; string.Format renders null as
        /// empty, so a null FirstName with "Smith" gives " Smith". Password is not copied and stays
        /// null, and both dictionaries are shared with the dto rather than copied.
        /// </summary>
        public UserWithGroupsModel Map(UserWithGroupsDto user)
        {
            var model = new UserWithGroupsModel()
            {
                PublicId = user.PublicId,
                Email = user.Email,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Name = string.Format("{0} {1}", user.FirstName, user.LastName),
                IsActive = user.IsActive,
                IsAdmin = user.IsAdmin,
                UserGroups = user.UserGroups,
                PermissionGroups = user.PermissionGroups,
                UpdatedAt = user.UpdatedAt,
                IsTwoFactorDefined = user.IsTwoFactorDefined,
                PassiveDate = user.PassiveDate
            };
            return model;
        }
    }
}
