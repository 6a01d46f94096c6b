/*
 * Adds Criteria to a list, built either from a semicolon-separated string or from separate
 * arguments. Comparison symbols are turned into the operator names in Operators, and the value
 * falls back to the text when none is given.
 */
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Helpers;


public static class CriteriaHelper
{
    /// <summary>
    /// The string must hold field;operator;text, with an optional fourth part for the value:
    /// "Status;=;Open" gives field Status, operator equals, and Open as both text and value. Fewer
    /// than three parts throws an index error.
    /// </summary>
    public static void AddCriteria(this List<Criteria> criterias, string criteriaString, int criteriaNumber) {
        var criteria = criteriaString.Split(';');
        criterias.Add(new Criteria
        {
            Number = criteriaNumber,
            FieldFormulaName = criteria[0],
            OperatorName = ConvertOperator(criteria[1]),
            Text = criteria[2],
            Value = criteria.Length > 3 ? criteria[3] : criteria[2]
        });
    }
    public static void AddCriteria(this List<Criteria> criterias, int criteriaNumber, string fieldFormulaName, string operatorName, string text, string? value = null) {
        criterias.Add(new Model.Criteria
        {
            Number = criteriaNumber,
            FieldFormulaName = fieldFormulaName,
            OperatorName = ConvertOperator(operatorName),
            Text = text,
            Value = (value ?? text)
        });
    }

    public static List<Criteria> CreateCriteria(string criteriaString) {
        var criterias = new List<Criteria>();
        return criterias;
    }
    /// <summary>
    /// Matching is exact, and any other input, including names that are already operators such as
    /// contains, is returned unchanged.
    /// </summary>
    private static string ConvertOperator(this string value) {
        if (value == "=") return "equals"; else
        if (value == "<") return "less_than"; else
        if (value == "<=") return "less_than_or_equal_to"; else
        if (value.Equals(">")) return "greather_than"; else
        if (value.Equals(">=")) return "greather_than_or_equal_to"; else
        if (value.Equals("<>") || value.Equals("!=")) return "not_equal_to";
        return value;
    }
}
