/*
 * Holds a field's value as plain text, as a public-id value or as keyed multiple values, together
 * with flags and a field type id; MultiValues starts as an empty dictionary. FormulaTextValue
 * bundles a formula name, a text and an object value passed to its constructor.
 */
using System.Collections.Generic;

namespace Landanor.ApiClient.Model;
public class FieldValueModel
{
    public string Value { get; set; }
    public string PublicIdValue { get; set; }
    public bool IsPublicIdField { get; set; }
    public bool IsMultiValueField { get; set; }
    public int FieldTypeId { get; set; }
    public Dictionary<string, string> MultiValues { get; set; }
    public FieldValueModel()
    {
        MultiValues = new Dictionary<string, string>();
    }
}

public class FormulaTextValue
{
    public string FormulaName { get; set; }
    public string Text { get; set; }
    public object Value { get; set; }

    public FormulaTextValue(string formulaName, string text, object value)
    {
        FormulaName = formulaName;
        Text = text;
        Value = value;
    }
}
