/*
 * Builds an adhoc records query from an adhoc response, turns validation results into one message
 * string, and reads an HTTP header, returning an empty string when the header is missing.
 * MultiFieldValues folds the relation rows of one multi-value field into a single key/value. The
 * key is the field's formula name, the rows' ids and texts are each joined with a pipe, and the
 * same pairs are also kept as a list. Each helper returns a new object or string and keeps no
 * state between calls.
 */
using Landanor.ApiClient.Model;
using Landanor.ApiClient.Request;
using System.Collections.Generic;
using System.Linq;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Enum;
using Landanor.ApiClient.Response;
using Microsoft.AspNetCore.Http;

namespace Landanor.ApiClient;

public static class Extensions
{
    /// <summary>
    /// Marks the query as adhoc and targets the response's view filter by public id.
    /// FieldFormulaNames keeps the empty list its constructor creates, paging stays at zero and
    /// Criterias stays null.
    /// </summary>
    public static GetRecordsRequest AdhocToGetRecordsRequest(
        this AdHocResponseModel adHocResponseModel)
    {
        return new GetRecordsRequest
        {
            CustomObjectKey = adHocResponseModel.CustomObjectKey,
            ViewFilterPublicId = adHocResponseModel.ViewFilterPublicId,
            IsAdhoc = true
        };
    }

    /// <summary>
    /// Works like the one-argument overload but assigns the caller's list reference, so later
    /// changes to that list show up in the request. Passing null leaves FieldFormulaNames null.
    /// </summary>
    public static GetRecordsRequest AdhocToGetRecordsRequest(
        this AdHocResponseModel adHocResponseModel, List<string> fieldFormulaNames)
    {
        return new GetRecordsRequest
        {
            CustomObjectKey = adHocResponseModel.CustomObjectKey,
            ViewFilterPublicId = adHocResponseModel.ViewFilterPublicId,
            IsAdhoc = true,
            FieldFormulaNames = fieldFormulaNames
        };
    }

    public static string ValidationsToMessage(this List<ValidationResult> validations)
    {
        // Joins entries with a comma and a space: two results give "FieldName: Email - Message:
        // Required, FieldName: Name - Message: Too long", and an empty list gives an empty string.
        return string.Join(", ", validations.Select(x => "FieldName: " + x.FieldName + " - Message: " + x.Message));
    }
    
    public static string GetHeaderItem(this IHeaderDictionary contextHeaders, string headerItemKey)
    {
        // A missing key yields an empty string rather than null, and a header with several values
        // comes back as one comma-joined string.
        if (contextHeaders.TryGetValue(headerItemKey, out var headerItem))
        {
            return headerItem.ToString();
        }

        return string.Empty;
    }
}

internal class MultiFieldValues : KeyValue
{
    public string ValuePublicIds { get; set; }
    public List<KeyValue> ValuesInListFormat { get; set; }

    public MultiFieldValues()
    {
        ValuesInListFormat = new List<KeyValue>();
    }

    /// <summary>
    /// Reads nothing from the instance it is called on and returns a fresh object. If the field
    /// type matches no branch, no pairs are added and both strings become empty once any item is
    /// seen.
    /// </summary>
    public MultiFieldValues FromListToKeyValueMapperByField(
        List<RelationRecordDto> items,
        FieldModel relationField)
    {
        var result = new MultiFieldValues
        {
            Key = relationField.FormulaName
        };

        var singleValue = "";
        var singleValuePublicId = "";

        foreach (var item in items)
        {
            // Each branch picks the id and text for its field type. File and Image read the
            // document pair, Lookup pairs RightRecordPublicId with SelectedItemText, and
            // SelectList pairs its own item id with that same text.
            if (relationField.FieldTypeId == FieldTypes.OrganizationalUnit.GetId())
            {
                singleValue = item.OrganizationalUnitItemText;
                singleValuePublicId = item.OrganizationalUnitPublicId.ToString();
                
                KeyValue keyValue = new KeyValue()
                {
                    Key = item.OrganizationalUnitPublicId.ToString(),
                    Value = item.OrganizationalUnitItemText
                };
                result.ValuesInListFormat.Add(keyValue);
            }
            
            else if (relationField.FieldTypeId == FieldTypes.File.GetId() ||
                     relationField.FieldTypeId == FieldTypes.Image.GetId())
            {
                singleValue = item.DocumentText;
                singleValuePublicId = item.DocumentPublicId.ToString();
                
                
                KeyValue keyValue = new KeyValue()
                {
                    Key = item.DocumentPublicId.ToString(),
                    Value = item.DocumentText
                };
                result.ValuesInListFormat.Add(keyValue);
            }
            else if (relationField.FieldTypeId == FieldTypes.Lookup.GetId())
            {
                singleValue = item.SelectedItemText;
                singleValuePublicId = item.RightRecordPublicId.ToString();
                
                KeyValue keyValue = new KeyValue()
                {
                    Key = item.RightRecordPublicId.ToString(),
                    Value = item.SelectedItemText
                };
                result.ValuesInListFormat.Add(keyValue);
            }

            else if (relationField.FieldTypeId == FieldTypes.Predefined.GetId())
            {
                singleValue = item.PredefinedItemText;
                singleValuePublicId = item.PredefinedItemPublicId.ToString();
                
                KeyValue keyValue = new KeyValue()
                {
                    Key = item.PredefinedItemPublicId.ToString(),
                    Value = item.PredefinedItemText
                };
                result.ValuesInListFormat.Add(keyValue);
            }

            else if (relationField.FieldTypeId == FieldTypes.SelectList.GetId())
            {
                singleValue = item.SelectedItemText;
                singleValuePublicId = item.SelectListItemPublicId.ToString();
                
                KeyValue keyValue = new KeyValue()
                {
                    Key = item.SelectListItemPublicId.ToString(),
                    Value = item.SelectedItemText
                };
                result.ValuesInListFormat.Add(keyValue);
            }

            // The first item sets the strings and later items append with a pipe, in list order.
            // For two lookup rows with ids A and B and texts x and y, ValuePublicIds is A|B and
            // Value is x|y.
            if (string.IsNullOrEmpty(result.ValuePublicIds))
            {
                result.ValuePublicIds = singleValuePublicId;
                result.Value = singleValue;
            }
            else
            {
                result.ValuePublicIds = $"{result.ValuePublicIds}{"|"}{singleValuePublicId}";
                result.Value = $"{result.Value}{"|"}{singleValue}";
            }
        }

        return result;
    }
}
