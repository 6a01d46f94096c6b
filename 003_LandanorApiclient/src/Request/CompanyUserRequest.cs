/*
 * Carries a company user's profile, group memberships and manager links for create and update
 * calls, plus the caller context inherited from BaseRequest. Two checks decide whether a create or
 * an update request has its required fields. Two mapping methods convert in each direction: a
 * request into a CompanysUserModel, and a CurrentUser plus group id strings into a new request
 * with nulls replaced by empty strings. ActionName is fixed to User when the object is built and
 * can only be changed inside this class.
 */
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Enumerations;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Request;

public class CompanyUserRequest : BaseRequest
{
    public string Email { get; set; }
    public string Password { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string UserName { get; set; }
    public string Language { get; set; }
    public string PublicId { get; set; }
    public string ImageUrl { get; set; }
    public string ActiveMenuId { get; set; }
    public string MobileNumber { get; set; }
    public string IdentityNumber { get; set; }
    public string Department { get; set; }
    public string Degree { get; set; }
    public DateTime? StartedAt { get; set; }
    public DateTime? EndedAt { get; set; }
    public DateTime? BornAt { get; set; }
    public string Extension { get; set; }
    /// <summary>
    /// Both group id properties are single strings; the CurrentUser overload of MapUserModel fills
    /// them straight from its ug and pg arguments.
    /// </summary>
    public string UserGroupPublicIds { get; set; }
    public string PermissionGroupPublicIds { get; set; }
    public string WelcomeUrl { get; set; }
    public string Level1ManagerPublicId { get; set; }
    public string Level2ManagerPublicId { get; set; }
    public string Level3ManagerPublicId { get; set; }
    public string SpecificCode1 { get; set; }
    public string SpecificCode2 { get; set; }
    public string SpecificCode3 { get; set; }
    public string BuddyPublicId { get; set; }
    public bool IsTwoFactorDefined { get; set; }
    public bool IsApiUser { get; set; }
    public PermissionTypeAction ActionName { get; private set; }

    public bool IsActive { get; set; }
    public long CompanyId { get; set; }
    public string ActiveLanguageId { get; set; }
    public string DateOfBirth { get; set; }
    public string Level1ManagerName { get; set; }
    public string Level2ManagerName { get; set; }
    public string Level3ManagerName { get; set; }
    public string BuddyName { get; set; }
    public string PermissionGroupNames { get; set; }
    public string UserGroupNames { get; set; }
    public Dictionary<string, string> Languages { get; set; }
    public Dictionary<string, string> Menus { get; set; }
    public string EmailPassword { get; set; }
    public string NotifierSettingId { get; set; }
    public string NotifierSetting { get; set; }
    public string EmploymentHistory { get; set; }
    public string DepartureDate { get; set; }
    public string Name { get; set; }
    public bool IsAcceptedTerms { get; set; }
    public bool IsAdmin { get; set; }
    public string UsersMobileNumber { get; set; }
    public string TcNo { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }

    /// <summary>
    /// The base constructor runs first, so a new instance also starts with RequestFrom set to Web
    /// and a fresh RecordLog.
    /// </summary>
    public CompanyUserRequest()
    {
        // Kurucuda, baþlangýçta ActionName'i User olarak ayarlýyoruz
        ActionName = PermissionTypeAction.User; 
    }

    // HazýrBir kullanýcý isteðinin geçerliliðini kontrol eden metot
    public bool IsNotValidUser()
    {
        // True means invalid. A blank or whitespace-only first name, last name, password, language
        // or public id fails it, as does an email that EmailHelper.IsEmail rejects. This is the
        // stricter check and the only one that requires Password and Language.
        return
            string.IsNullOrWhiteSpace(FirstName) ||
            string.IsNullOrWhiteSpace(LastName) ||
            string.IsNullOrWhiteSpace(Password) ||
            string.IsNullOrWhiteSpace(Language) ||
            string.IsNullOrWhiteSpace(PublicId) ||
            !EmailHelper.IsEmail(Email);
    }

    public bool IsNotValidForUpdate()
    {
        // Same as IsNotValidUser but without Password and Language, so an update may omit a
        // password. A request built by the CurrentUser overload of MapUserModel leaves those two
        // null, so it always fails IsNotValidUser and can pass only this check.
        return
            string.IsNullOrWhiteSpace(FirstName) ||
            string.IsNullOrWhiteSpace(LastName) ||
            string.IsNullOrWhiteSpace(PublicId) ||
            !EmailHelper.IsEmail(Email);
    }

    /// <summary>
    /// Copies from the request argument, not from the instance it is called on, so any instance
    /// gives the same model. Msg and RedirectUrl are set to empty strings; ImageUrl, Language,
    /// IsTwoFactorDefined and IsApiUser are not copied.
    /// </summary>
    public CompanysUserModel MapUserModel(CompanyUserRequest request)
    {
        // Strings pass through as they are, so nulls in the request stay null in the model, unlike
        // the reverse mapping below.
        CompanysUserModel model = new CompanysUserModel()
        {
            ActiveMenuId = request.ActiveMenuId,
            ActiveLanguage = request.ActiveLanguageId,
            BornAt = request.BornAt,
            BuddyPublicId = request.BuddyPublicId,
            DateofBirth = request.DateOfBirth,
            Degree = request.Degree,
            Department = request.Department,
            Email = request.Email,
            EndedAt = request.EndedAt,
            Extension = request.Extension,
            FirstName = request.FirstName,
            IdentityNumber = request.IdentityNumber,
            IsActive = request.IsActive,
            LastName = request.LastName,
            Level1ManagerPublicId = request.Level1ManagerPublicId,
            Level2ManagerPublicId = request.Level2ManagerPublicId,
            Level3ManagerPublicId = request.Level3ManagerPublicId,
            MobileNumber = request.MobileNumber,
            PermissionGroupPublicIds = request.PermissionGroupPublicIds,
            PublicId = request.PublicId,
            Password = request.Password,
            SpecificCode1 = request.SpecificCode1,
            SpecificCode2 = request.SpecificCode2,
            SpecificCode3 = request.SpecificCode3,
            StartedAt = request.StartedAt,
            UserGroupPublicIds = request.UserGroupPublicIds,
            UserName = request.UserName,
            UsersMobileNumber = request.MobileNumber,
            WelcomeUrl = request.WelcomeUrl,
            Msg = string.Empty,
            BuddyName = request.BuddyName,
            DepartureDate = request.DepartureDate,
            EmailPassword = request.EmailPassword,
            EmploymentHistory = request.EmploymentHistory,
            IsAcceptedTerms = request.IsAcceptedTerms,
            IsAdmin = request.IsAdmin,
            Level1ManagerName = request.Level1ManagerName,
            Level2ManagerName = request.Level2ManagerName,
            Level3ManagerName = request.Level3ManagerName,
            Name = request.Name,
            NotifierSetting = request.NotifierSettingId,
            PermissionGroupNames = request.PermissionGroupNames,
            NotifierSettingId = request.NotifierSettingId,
            TcNo = request.TcNo,
            UserGroupNames = request.UserGroupNames,
            RedirectUrl = "",
        };

        return model;
    }

    /// <summary>
    /// Builds a new request and never reads the instance it is called on; pg becomes
    /// PermissionGroupPublicIds and ug becomes UserGroupPublicIds.
    /// </summary>
    public CompanyUserRequest MapUserModel(CurrentUser model, string pg, string ug)
    {
        // Every string is null-coalesced to empty, and the three nullable dates pass through
        // unchanged. Buddy and the three LevelNManager values map to the matching PublicId
        // properties. DateOfBirth, DepartureDate, EmailPassword, EmploymentHistory, the notifier
        // fields, the group names and TcNo are always empty here. The new object's constructor
        // sets ActionName, RequestFrom and RecordLog, while caller context such as CurrentUserId
        // stays at its default.
        CompanyUserRequest userRequest = new()
        {
            ActiveMenuId = model.ActiveMenuId ?? string.Empty,
            BornAt = model.BornAt,
            BuddyPublicId = model.Buddy ?? string.Empty,
            DateOfBirth = string.Empty,
            Degree = model.Degree ?? string.Empty,
            Department = model.Department ?? string.Empty,
            Email = model.Email ?? string.Empty,
            EndedAt = model.EndedAt,
            Extension = model.Extension ?? string.Empty,
            FirstName = model.FirstName ?? string.Empty,
            IdentityNumber = model.IdentityNumber ?? string.Empty,
            IsActive = model.IsActive,
            LastName = model.LastName ?? string.Empty,
            Level1ManagerPublicId = model.Level1Manager ?? string.Empty,
            Level2ManagerPublicId = model.Level2Manager ?? string.Empty,
            Level3ManagerPublicId = model.Level3Manager ?? string.Empty,
            MobileNumber = model.MobileNumber ?? string.Empty,
            PermissionGroupPublicIds = pg ?? string.Empty,
            PublicId = model.PublicId ?? string.Empty,
            SpecificCode1 = model.SpecificCode1 ?? string.Empty,
            SpecificCode2 = model.SpecificCode2 ?? string.Empty,
            SpecificCode3 = model.SpecificCode3 ?? string.Empty,
            StartedAt = model.StartedAt,
            UserGroupPublicIds = ug ?? string.Empty,
            UserName = model.UserName ?? string.Empty,
            UsersMobileNumber = model.MobileNumber ?? string.Empty,
            WelcomeUrl = model.WelcomeUrl ?? string.Empty,
            BuddyName = model.BuddyName ?? string.Empty,
            DepartureDate = string.Empty,
            EmailPassword = string.Empty,
            EmploymentHistory = string.Empty,
            IsAdmin = model.IsAdmin,
            Level1ManagerName = model.Level1ManagerName ?? string.Empty,
            Level2ManagerName = model.Level2ManagerName ?? string.Empty,
            Level3ManagerName = model.Level3ManagerName ?? string.Empty,
            Name = model.Name ?? string.Empty,
            NotifierSetting = string.Empty,
            PermissionGroupNames = string.Empty,
            NotifierSettingId = string.Empty,
            TcNo = string.Empty,
            UserGroupNames = string.Empty,
            ActiveLanguageId = model.ActiveLanguage ?? string.Empty,
        };

        return userRequest;
    }
}
