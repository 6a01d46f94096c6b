/*
 * Collects string constants for two vocabularies. One is placeholder codes named for the current
 * user, their managers, groups, permission groups and location, or for the current date and week.
 * The other is the operator names that criteria carry.
 */
namespace Landanor.ApiClient.Enumerations;
/// <summary>
/// Each user-related value repeats its constant's name character for character, lower-case i
/// letters included, so any text compared exactly against these codes must use the same mixed
/// casing.
/// </summary>
public class AdhocFormulas
{
    public const string CURRENT_USER = "CURRENT_USER";
    public const string CURRENT_USER_EMAiL = "CURRENT_USER_EMAiL";
    public const string CURRENT_USER_NAME = "CURRENT_USER_NAME";
    public const string CURRENT_USER_DEGREE = "CURRENT_USER_DEGREE";
    public const string CURRENT_USER_MOBiLE_NUMBER = "CURRENT_USER_MOBiLE_NUMBER";
    public const string CURRENT_USER_iDENTiTY_NUMBER = "CURRENT_USER_iDENTiTY_NUMBER";
    public const string CURRENT_USER_SPECiFiC_CODE1 = "CURRENT_USER_SPECiFiC_CODE1";
    public const string CURRENT_USER_SPECiFiC_CODE2 = "CURRENT_USER_SPECiFiC_CODE2";
    public const string CURRENT_USER_SPECiFiC_CODE3 = "CURRENT_USER_SPECiFiC_CODE3";
    public const string CURRENT_USER_LEVEL_1_MANAGER = "CURRENT_USER_LEVEL_1_MANAGER";
    public const string CURRENT_USER_LEVEL_1_MANAGER_NAME = "CURRENT_USER_LEVEL_1_MANAGER_NAME";
    public const string CURRENT_USER_LEVEL_2_MANAGER = "CURRENT_USER_LEVEL_2_MANAGER";
    public const string CURRENT_USER_LEVEL_2_MANAGER_NAME = "CURRENT_USER_LEVEL_2_MANAGER_NAME";
    public const string CURRENT_USER_LEVEL_3_MANAGER = "CURRENT_USER_LEVEL_3_MANAGER";
    public const string CURRENT_USER_LEVEL_3_MANAGER_NAME = "CURRENT_USER_LEVEL_3_MANAGER_NAME";
    public const string CURRENT_USER_BUDDY = "CURRENT_USER_BUDDY";
    public const string CURRENT_USER_GROUP = "CURRENT_USER_GROUP";
    public const string CURRENT_USER_GROUP_NAME = "CURRENT_USER_GROUP_NAME";
    public const string CURRENT_USER_GROUP_PARENT = "CURRENT_USER_GROUP_PARENT";
    public const string CURRENT_USER_GROUP_PARENT_NAME = "CURRENT_USER_GROUP_PARENT_NAME";
    public const string CURRENT_USER_GROUPS = "CURRENT_USER_GROUPS";
    public const string CURRENT_USER_GROUPS_WITH_PARENTS = "CURRENT_USER_GROUPS_WITH_PARENTS";
    public const string CURRENT_USER_GROUPS_WITH_CHILDREN = "CURRENT_USER_GROUPS_WITH_CHILDREN";
    /// <summary>
    /// These permission-group codes spell PERMiSiON with a lower-case i, while the codes from
    /// CURRENT_USER_PERMISION_GROUPS on use an upper-case I, so as strings the two sets are
    /// distinct values.
    /// </summary>
    public const string CURRENT_USER_PERMiSiON_GROUP = "CURRENT_USER_PERMiSiON_GROUP";
    public const string CURRENT_USER_PERMiSiON_GROUP_NAME = "CURRENT_USER_PERMiSiON_GROUP_NAME";
    public const string CURRENT_USER_PERMiSiON_GROUP_PARENT = "CURRENT_USER_PERMiSiON_GROUP_PARENT";
    public const string CURRENT_USER_PERMiSiON_GROUP_PARENT_NAME = "CURRENT_USER_PERMiSiON_GROUP_PARENT_NAME";
    public const string CURRENT_USER_PERMiSiON_GROUPS_SPECiFiCCODES1 = "CURRENT_USER_PERMiSiON_GROUPS_SPECiFiCCODES1";
    public const string CURRENT_USER_PERMiSiON_GROUPS_SPECiFiCCODES2 = "CURRENT_USER_PERMiSiON_GROUPS_SPECiFiCCODES2";
    public const string CURRENT_USER_PERMiSiON_GROUPS_SPECiFiCCODES3 = "CURRENT_USER_PERMiSiON_GROUPS_SPECiFiCCODES3";
    public const string CURRENT_USER_PERMISION_GROUPS = "CURRENT_USER_PERMISION_GROUPS";
    public const string CURRENT_USER_PERMISION_GROUP_PARENT = "CURRENT_USER_PERMISION_GROUP_PARENT";
    public const string CURRENT_PERMISION_GROUPS_WITH_PARENTS = "CURRENT_PERMISION_GROUPS_WITH_PARENTS";
    public const string CURRENT_PERMISION_GROUPS_WITH_CHILDREN = "CURRENT_PERMISION_GROUPS_WITH_CHILDREN";
    public const string CURRENT_USER_LOCATION = "CURRENT_USER_LOCATION";

    /// <summary>
    /// Unlike the other codes, the four date codes do not repeat their names: NOW holds "Now", and
    /// TODAY, CURRENT_YEAR and CURRENT_MONTH hold the dotted values "Now.Date", "Now.Year" and
    /// "Now.Month"; the week codes again repeat their names.
    /// </summary>
    public const string NOW = "Now";
    public const string TODAY = "Now.Date";
    public const string CURRENT_YEAR = "Now.Year";
    public const string CURRENT_MONTH = "Now.Month";
    public const string CURRENT_WEEK = "CURRENT_WEEK";
    public const string CURRENT_WEEK_FIRST_DAY = "CURRENT_WEEK_FIRST_DAY";
    public const string CURRENT_WEEK_LAST_DAY = "CURRENT_WEEK_LAST_DAY";
}
/// <summary>
/// Holds the operator names stored on criteria. CriteriaHelper.ConvertOperator turns the symbols =,
/// &lt;&gt;, !=, &lt;, &lt;=, &gt; and &gt;= into the first six of these strings. The other six
/// have no symbol and reach a criterion only when passed by name.
/// </summary>
public class Operators
{
    public const string equals = "equals";
    public const string notequal = "not_equal_to";
    /// <summary>
    /// The value keeps the spelling greather, which matches what ConvertOperator returns for &gt;
    /// and &gt;=, so this value and that method have to change together.
    /// </summary>
    public const string greatherthan = "greather_than";
    public const string greatherthaneorqual = "greather_than_or_equal_to";
    public const string lessthan = "less_than";
    public const string lessthanorequal = "less_than_or_equal_to";
    public const string includes = "includes";
    public const string notincludes = "not_includes";
    public const string contains = "contains";
    public const string startswith = "starts_with";
    public const string endswith = "ends_with";
    public const string doesnotcontain = "does_not_contain";
}
