/*
 * Carries a key and a value string together with a value type name, a numeric type id and a
 * public-id flag. The parameterless constructor leaves every property at its default.
 */
namespace Landanor.ApiClient.Model;
public class KeyValueType
{
    public KeyValueType(string key, string value, string valueType, int valueTypeId, bool isPublicIdValue)
    {
        Key = key;
        Value = value;
        ValueType = valueType;
        ValueTypeId = valueTypeId;
        IsPublicIdValue = isPublicIdValue;
    }
    public KeyValueType()
    {

    }
    public string Key { get; set; }
    public string Value { get; set; }
    public string ValueType { get; set; }
    public int ValueTypeId { get; set; }
    public bool IsPublicIdValue { get; set; }
}
