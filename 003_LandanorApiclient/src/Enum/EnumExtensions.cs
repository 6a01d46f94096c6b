/*
 * Adds GetId extension methods that return an enum value's underlying integer. It also defines
 * ValidationTypes, a class-based enumeration whose eight shared instances each pair an integer id
 * with a display name.
 */
using Landanor.ApiClient.Enumerations;
using System;
using static Landanor.ApiClient.Enum.ValidationTypes;

namespace Landanor.ApiClient.Enum;
public static class EnumExtensions {
    /// <summary>
    /// Each overload is a plain cast, so the id is the number that sits behind the enum member.
    /// </summary>
    public static int GetId(this FieldTypes type) {
        return (int)type;
    }
    public static int GetId(this PermissionTypeAction type) {
        return (int)type;
    }
    public static int GetId(this PermissionTypeCustomObject type) {
        return (int)type;
    }
    public static int GetId(this RequestFrom type) {
        return (int)type;
    }
    public static int GetId(this OrganizationalUnitQueryDepths type) {
        return (int)type;
    }
    public static int GetId(this FormTemplateOutputTypes type) {
        return (int)type;
    }
    public static int GetId(this SetScriptType type) {
        return (int)type;
    }
    public static int GetId(this BusinessRuleActionTypes type) {
        return (int)type;
    }
}
/// <summary>
/// Each instance passes its id and name to the Enumeration base along with an empty third argument;
/// the ids run from 1 to 8 with no gaps.
/// </summary>
public class ValidationTypes(int value, string displayName) : Enumeration(value, displayName, "") {
    public static readonly ValidationTypes Error = new(1, "Error");
    public static readonly ValidationTypes Warning = new(2, "Warning");
    public static readonly ValidationTypes Information = new(3, "Information");
    public static readonly ValidationTypes DisplayBlock = new(4, "DisplayBlock");
    public static readonly ValidationTypes EditBlock = new(5, "EditBlock");
    public static readonly ValidationTypes DetailForward = new(6, "DetailForward");
    public static readonly ValidationTypes EditForward = new(7, "EditForward");
    public static readonly ValidationTypes RecordError = new(8, "RecordError");
}
