/*
 * Models a company user: personal data, employment dates, managers, group memberships and
 * preferences. The two Map overloads build fresh models, one from a UserDto and one that merges an
 * incoming request over the current user's values, with the request winning wherever it supplies a
 * value. Dates become short date strings in the current culture, and group memberships become
 * pipe-separated public id lists. MapForRedis instead overwrites a subset of fields on an existing
 * model in place. Validation requires first and last names and an email that EmailHelper accepts.
 */
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Helpers;
using System;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model
{

    public class CompanysUserModel : BaseModel
    {
        public string UserGroupPublicIds { get; set; } // 0e1b87ea-e033-4dce-993a-bfec003f6f35|17fc59e6-9c76-46a0-a9c8-b8cbb38a9091|0e1b87ea-e033-4dce-993a-bfec003f6ffg
        public string PermissionGroupPublicIds { get; set; } // 0e1b87ea-e033-4dce-993a-bfec003f6f35|17fc59e6-9c76-46a0-a9c8-b8cbb38a9091|0e1b87ea-e033-4dce-993a-bfec003f6ffg

        public string Email { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string IdentityNumber { get; set; }
        public string MobileNumber { get; set; }
        /// <summary>
        /// Neither Map overload sets these on its result; they fill the string fields DateofBirth,
        /// EmploymentHistory and DepartureDate instead.
        /// </summary>
        public DateTime? BornAt { get; set; }
        public DateTime? StartedAt { get; set; }
        public DateTime? EndedAt { get; set; }
        public bool IsActive { get; set; }
        public bool IsAcceptedTerms { get; set; }

        public bool IsAdmin { get; set; }
        /// <summary>
        /// Map fills this from the source's MobileNumber and TcNo from IdentityNumber, leaving
        /// MobileNumber and IdentityNumber unset in mapped models.
        /// </summary>
        public string UsersMobileNumber { get; set; }
        public string TcNo { get; set; }
        public string DateofBirth { get; set; }
        public string Department { get; set; }
        public string Degree { get; set; }
        public string EmploymentHistory { get; set; }
        public string DepartureDate { get; set; }
        public string WelcomeUrl { get; set; }
        public string Extension { get; set; }
        public string ActiveMenuId { get; set; }
        public string ActiveLanguage { get; set; }
        public string Level1ManagerPublicId { get; set; }
        public string Level2ManagerPublicId { get; set; }
        public string Level3ManagerPublicId { get; set; }
        public string Level1ManagerName { get; set; }
        public string Level2ManagerName { get; set; }
        public string Level3ManagerName { get; set; }
        public string SpecificCode1 { get; set; }
        public string SpecificCode2 { get; set; }
        public string SpecificCode3 { get; set; }
        public string BuddyPublicId { get; set; }
        public string BuddyName { get; set; }

        public string PermissionGroupNames { get; set; }
        public string UserGroupNames { get; set; }

        public Dictionary<string, string> Languages { get; set; }
        public Dictionary<string, string> Menus { get; set; }

        public bool IsUserAutoPassword { get; set; }
        public bool IsApiUser { get; set; }
        public string EmailPassword { get; set; }
        public string NotifierSettingId { get; set; }
        public string NotifierSetting { get; set; }

        /// <summary>
        /// Requires non-blank FirstName and LastName and an Email accepted by EmailHelper.IsEmail;
        /// the combined Name is not checked.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(FirstName) && !string.IsNullOrWhiteSpace(LastName)
                && EmailHelper.IsEmail(Email);
        }
        /// <summary>
        /// Applies exactly the same checks as IsValid; PublicId is not required here.
        /// </summary>
        public bool IsValidForUpdate()
        {
            return !string.IsNullOrWhiteSpace(FirstName) && !string.IsNullOrWhiteSpace(LastName)
                && EmailHelper.IsEmail(Email);
        }
        public bool IsNotValid()
        {
            return !IsValid();
        }
        public bool IsNotValidForUpdate()
        {
            return !IsValidForUpdate();
        }
        /// <summary>
        /// Seeds five languages keyed by two-letter code and an empty menu dictionary, so both are
        /// non-null on a new instance.
        /// </summary>
        public CompanysUserModel()
        {
            Languages = new Dictionary<string, string>
                {
                    { "en", "English" },
                    { "tr", "Türkçe" },
                    { "ru", "Русский" },
                    { "de", "Deutsch" },
                    { "uz", "Узбекча" }
                };
            Menus = [];
        }
        /// <summary>
        /// Builds a new model from a UserDto without reading this instance. Name becomes first
        /// name, a space, then last name, and the same string is also written into user.Name, so
        /// the passed DTO changes; with FirstName null and LastName "X" both become " X". Password,
        /// managers and group ids are not copied.
        /// </summary>
        public CompanysUserModel Map(UserDto user)
        {
            var item = new CompanysUserModel
            {
                PublicId = user.PublicId,
                Email = user.Email,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Name = user.Name = $"{user.FirstName} {user.LastName}",
                IsActive = user.IsActive,
                IsAdmin = user.IsAdmin,
                UsersMobileNumber = user.MobileNumber,
                TcNo = user.IdentityNumber,
                Department = user.Department,
                Degree = user.Degree,
                ActiveMenuId = user.ActiveMenuId,
                ActiveLanguage = user.ActiveLanguage,
                WelcomeUrl = user.WelcomeUrl,
                Extension = user.Extension,
                SpecificCode1 = user.SpecificCode1,
                SpecificCode2 = user.SpecificCode2,
                SpecificCode3 = user.SpecificCode3,
                UserName = user.UserName,
                EmailPassword = user.EmailPassword,
                NotifierSettingId = user.NotifierSettingId,
                NotifierSetting = user.NotifierSetting
            };

            // Each date becomes a short date string only when present; a missing date leaves its
            // string field null.
            if (user.BornAt.HasValue)
            {
                item.DateofBirth = user.BornAt.Value.ToString("d");
            }
            if (user.StartedAt.HasValue)
            {
                item.EmploymentHistory = user.StartedAt.Value.ToString("d");
            }
            if (user.EndedAt.HasValue)
            {
                item.DepartureDate = user.EndedAt.Value.ToString("d");
            }
            return item;
        }
        /// <summary>
        /// Merges an update request over the current user: for most fields a null request value
        /// falls back to the user's value, while an empty string is kept as given. PublicId also
        /// falls back on an empty string. Password comes from the request alone.
        /// </summary>
        public CompanysUserModel Map(CurrentUser user,CompanysUserModel request)
        {
            var item = new CompanysUserModel
            {
                PublicId = string.IsNullOrEmpty(request.PublicId)? user.PublicId : request.PublicId,
                Email = request.Email == null ? user.Email : request.Email,
                FirstName = request.FirstName == null ? user.FirstName : request.FirstName,
                LastName = request.LastName == null ? user.LastName : request.LastName,
                Password = request.Password,
                Name = $"{request.FirstName ?? user.FirstName} {request.LastName ?? user.LastName}",
                UsersMobileNumber = request.MobileNumber == null ? user.MobileNumber : request.MobileNumber,
                TcNo = request.IdentityNumber == null ? user.IdentityNumber : request.IdentityNumber,
                Department = request.Department == null ? user.Department : request.Department,
                Degree = request.Degree == null ? user.Degree : request.Degree,
                IsActive = request.IsActive ? request.IsActive : user.IsActive,
                ActiveMenuId = request.ActiveMenuId == null ? user.ActiveMenuId : request.ActiveMenuId,
                ActiveLanguage = request.ActiveLanguage == null ? user.ActiveLanguage : request.ActiveLanguage,
                WelcomeUrl = request.WelcomeUrl == null ? user.WelcomeUrl : request.WelcomeUrl,
                Extension = request.Extension == null ? user.Extension : request.Extension,
                SpecificCode1 = request.SpecificCode1 == null ? user.SpecificCode1 : request.SpecificCode1,
                SpecificCode2 = request.SpecificCode2 == null ? user.SpecificCode2 : request.SpecificCode2,
                SpecificCode3 = request.SpecificCode3 == null ? user.SpecificCode3 : request.SpecificCode3,
                Level1ManagerPublicId = request.Level1ManagerPublicId == null ? user.Level1Manager : request.Level1ManagerPublicId,
                Level2ManagerPublicId = request.Level2ManagerPublicId == null ? user.Level2Manager : request.Level2ManagerPublicId,
                Level3ManagerPublicId = request.Level3ManagerPublicId == null ? user.Level3Manager : request.Level3ManagerPublicId,
                UserName = request.UserName == null ? user.UserName : request.UserName
            };

            // Each date prefers the request, then the user's stored date, and stays null if
            // neither has one.
            if (request.BornAt.HasValue)
            {
                item.DateofBirth = request.BornAt.Value.ToString("d");
            }
            else
            {
                if (user.BornAt.HasValue)
                {
                    item.DateofBirth = user.BornAt.Value.ToString("d");
                }
            }
            if (request.StartedAt.HasValue)
            {
                item.EmploymentHistory = request.StartedAt.Value.ToString("d");
            }
            else
            {
                if (user.StartedAt.HasValue)
                {
                    item.EmploymentHistory = user.StartedAt.Value.ToString("d");
                }
            }
            if (request.EndedAt.HasValue)
            {
                item.DepartureDate = request.EndedAt.Value.ToString("d");
            }
            else
            {
                if (user.EndedAt.HasValue)
                {
                    item.DepartureDate = user.EndedAt.Value.ToString("d");
                }
            }

            // A null or whitespace-only request list counts as absent; otherwise the request
            // string is used verbatim, with no check of its ids.
            if (!string.IsNullOrWhiteSpace(request.PermissionGroupPublicIds))
            {
                item.PermissionGroupPublicIds = request.PermissionGroupPublicIds;
            }
            else
            {
                // Rebuilds the list from the user's groups: appending to a null string starts from
                // empty, then the trailing pipe is trimmed, so ids A and B give "A|B". With no
                // groups the result is an empty string, not null.
                if (user.PermissionGroups.Count > 0)
                {
                    foreach (var pg in user.PermissionGroups)
                    {
                        item.PermissionGroupPublicIds += pg.PublicId + "|";
                    }
                    item.PermissionGroupPublicIds = item.PermissionGroupPublicIds.TrimEnd('|');
                }
                else
                {
                    item.PermissionGroupPublicIds = "";
                }
            }
            if (!string.IsNullOrWhiteSpace(request.UserGroupPublicIds))
            {
                item.UserGroupPublicIds = request.UserGroupPublicIds;
            }
            else
            {
                if (user.UserGroups.Count > 0)
                {
                    foreach (var ug in user.UserGroups)
                    {
                        item.UserGroupPublicIds += ug.PublicId + "|";
                    }
                    item.UserGroupPublicIds = item.UserGroupPublicIds.TrimEnd('|');
                }
                else
                {
                    item.UserGroupPublicIds = "";
                }
            }

            return item;
        }

        /// <summary>
        /// Copies eleven fields from newModel onto oldModel in place and returns that same
        /// oldModel; newModel and this instance are untouched, and oldModel's other fields,
        /// including groups, date strings and Password, keep their earlier values.
        /// </summary>
        public CompanysUserModel MapForRedis(CompanysUserModel oldModel, CompanysUserModel newModel)
        {
            oldModel.Email = newModel.Email;
            oldModel.FirstName = newModel.FirstName;
            oldModel.LastName = newModel.LastName;
            oldModel.IdentityNumber = newModel.IdentityNumber;
            oldModel.MobileNumber = newModel.MobileNumber;
            oldModel.Department = newModel.Department;
            oldModel.Degree = newModel.Degree;
            oldModel.BornAt = newModel.BornAt;
            oldModel.IsActive = newModel.IsActive;
            oldModel.UserName = newModel.UserName;
            oldModel.PublicId = newModel.PublicId;
            return oldModel;
        }
    }
}
