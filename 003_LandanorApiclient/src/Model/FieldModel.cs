/*
 * Describes one field of a custom object: identity and display settings, validation rules,
 * select-list, lookup, organizational-unit, controlling, rollup, calculation, masking and
 * auto-increment options, plus numeric ids and creation and update stamps. Map fills a new
 * instance from a FieldDto property by property, and it derives CustomObjectKeyName through
 * ToUrlSlug rather than copying it. DefaultValue is the only property whose getter does more than
 * return a value: it reads InputHtmlType and may rewrite its own backing field. IsNotValid and
 * IsPublicIdField only read the current values and change nothing.
 */
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Helpers;
using System.Collections.Generic;
using System;
using Landanor.ApiClient.Response;

namespace Landanor.ApiClient.Model;

internal class FieldModel : BaseModel
{
    public string CustomObjectPublicId { get; set; }
    public string CustomObjectFormulaName { get; set; }
    public string CustomObjectName { get; set; }
    /// <summary>
    /// Has no dto counterpart to copy. Map computes it from the dto's CustomObjectName via
    /// ToUrlSlug, so a renamed custom object yields a different key the next time it is mapped.
    /// </summary>
    public string CustomObjectKeyName { get; set; }
    public int DisplayOrder { get; set; }
    public string Name { get; set; }
    public string FormulaName { get; set; }
    public string Description { get; set; }
    public string HelpText { get; set; }
    /// <summary>
    /// Backing store for DefaultValue. It holds the raw assigned text until a read of DefaultValue,
    /// made while InputHtmlType is "select", replaces it with the quote-trimmed form.
    /// </summary>
    string _defaultValue;
    public string DefaultValue
    {
        // Null, empty and whitespace-only values are returned as they are, without looking at
        // InputHtmlType. Any other value goes through the select check below. The result therefore
        // depends on InputHtmlType at the moment of reading, not at the moment DefaultValue was
        // set: Map assigns DefaultValue before InputHtmlType, and trimming still applies.
        get
        {
            if (string.IsNullOrWhiteSpace(_defaultValue))
                return _defaultValue;
            else
            {
                // This is plain case-sensitive equality, so "Select", or "select" with a trailing
                // space, skips the trimming and the value keeps its quotes.
                if (InputHtmlType == "select")
                { 
                    // Trim removes every double quote at either end, not just one pair, and leaves
                    // inner quotes alone. For example, Red wrapped in two quote marks on each side
                    // becomes Red, while A"B is unchanged. Because the result is written back,
                    // later reads return the trimmed text even if InputHtmlType has changed since.
                    _defaultValue = _defaultValue.Trim('"');
                }

                return _defaultValue;
            }
        }
        // Stores the value untouched; any quote trimming is deferred to the getter.
        set { _defaultValue = value; }
    }
    public string DefaultValuePublicIds { get; set; }
    public string DefaultValueFormulaNames { get; set; }
    public bool IsActive { get; set; }
    public int Length { get; set; }
    public int DecimalPlaces { get; set; }
    public bool IsRequired { get; set; }
    public bool IsUnique { get; set; }
    public string FieldType { get; set; }
    public int FieldTypeId { get; set; }
    /// <summary>
    /// Read by DefaultValue's getter, where only the exact string "select" turns on quote
    /// stripping.
    /// </summary>
    public string InputHtmlType { get; set; }
    public string InputMaskPattern { get; set; }
    public string SelectListItems { get; set; }
    public string SelectListPassiveItems { get; set; }
    public string SelectListSelectedItems { get; set; }
    public int VisibleLines { get; set; }
    public bool MakeFirstValue { get; set; }
    public bool IsShortAlphabetically { get; set; }
    public string LookupObjectPublicId { get; set; }
    public string LookupObjectName { get; set; }
    public string LookupObjectFormulaName { get; set; }
    public string ViewFilterPublicId { get; set; }
    public string ViewFilterFormulaName { get; set; }
    public string ViewFilterName { get; set; }
    public string LookupFieldPublicIds { get; set; }
    public string LookupFieldNames { get; set; }
    public string LookupFieldFormulaNames { get; set; }
    public string LookupObjectKey { get; set; }
    public string LookupDetailInfoFieldPublicIds { get; set; }
    public string LookupDetailInfoFieldNames { get; set; }
    public bool IsLookupFieldGroupWanted { get; set; }
    public bool IsLookupDetailInfoWanted { get; set; }
    public string OrganizationalUnitName { get; set; }
    public string OrganizationalUnitFilterType { get; set; }
    public bool OrganizationalUnitIncludeItself { get; set; }
    public string OrganizationalUnitGroupPublicIds { get; set; }
    public string OrganizationalUnitGroupNames { get; set; }
    public int OrganizationalUnitDepth { get; set; }
    public string OrganizationalUnitShowColumns { get; set; }
    public string PredefinedName { get; set; }
    public string PredefinedPublicId { get; set; }
    public long PredefinedDependencyId { get; set; }
    public string PredefinedDependencyPublicId { get; set; }
    public string ControllingPublicId { get; set; }
    public string ControllingCustomObjectFormulaName { get; set; }
    public string ControllingName { get; set; }
    public string ControllingObjectFieldPublicId { get; set; }
    public string ControllingObjectFieldFormulaName { get; set; }
    public string ControllingObjectFieldName { get; set; }
    public bool IsSystem { get; set; }
    public bool IsFirstField { get; set; }
    public bool IsMultipleValue { get; set; }
    public bool IsRadio { get; set; }
    public bool IsKanbanColumnField { get; set; }
    public int Width { get; set; }
    public string Align { get; set; }
    public List<KeyValue> ActiveFieldItems { get; set; }
    public List<KeyValue> PassiveFieldItems { get; set; }
    public PagedKeyValue Operators { get; set; }
    public bool IsTableLoadedOnFirstRequest { get; set; }
    public bool IsCalculatedOnlyOnInsert { get; set; }
    public bool IsEditable { get; set; }
    public bool IsEncrypted { get; set; }
    public string ReadMask { get; set; }
    public string MaskChar { get; set; }
    public bool IsControllingFilterAnd { get; set; }
    public bool IsTableRollup { get; set; }
    public string AggregateFunction { get; set; }
    public string TablePublicId { get; set; }
    public string TableName { get; set; }
    public string RollupFieldPublicId { get; set; }
    public string RollupFieldName { get; set; }
    public string RollupFieldFormulaName { get; set; }
    public bool IsCalculateOnClientChange { get; set; }
    public string CalculateTriggerFieldPublicIds { get; set; }
    public string CalculateTriggerFieldNames { get; set; }
    public string CalculateTriggerFieldFormulaNames { get; set; }
    public bool IsClientCalculate { get; set; }
    public bool IsThousandSeparator { get; set; }
    public bool IsUpdateWholeRecord { get; set; }
    public string Property { get; set; }
    public bool IsPlusButtonActive { get; set; }
    public bool IsViewingFilterButtonActive { get; set; }
    public bool IsSplitSearch { get; set; }
    public bool IsCheckUnchanged { get; set; }
    public bool IsUniqueCheckClientCalculate { get; set; } //mükerrer kontrolünü için client taraflı çalışacak mı?
    #region Auto Increment Alanları
    public bool IsAutoIdTextBasedIncrement { get; set; }
    public string AutoIdIncrementFieldPublicId { get; set; }
    public string AutoIdIncrementFieldFormulaName { get; set; }
    public long AutoIdIncrementFieldId { get; set; }
    public string AutoIdIncrementFieldName { get; set; }
    #endregion
    #region Temporar fieldlar
    public long CreatedBy { get; set; }
    public long UpdatedBy { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public long CustomObjectId { get; set; }
    public long ControllingId { get; set; }
    public long PredefinedId { get; set; }
    public long LookupObjectId { get; set; }
    public long ViewFilterId { get; set; }
    public string LookupFieldIds { get; set; }
    public string LookupDetailInfoFieldIds { get; set; }
    public string SqlColumnPosfix { get; set; }
    /// <summary>
    /// Nullable, unlike the long ids in this region, so an absent aggregate function can stay null
    /// instead of becoming 0.
    /// </summary>
    public int? AggregateFunctionId { get; set; }
    /// <summary>
    /// Declared with new, so it hides the Id inherited from BaseModel instead of overriding it.
    /// Code holding this object as a BaseModel reads the base member, while Map's Id = dto.Id
    /// writes only this one. Keep both members in mind when passing a FieldModel to code typed
    /// against BaseModel.
    /// </summary>
    public new long Id { get; set; }
    public long RollupFieldId { get; set; }
    public string VisibleRollupFieldIds { get; set; }
    public bool IsCalculated { get; set; }
    #endregion
    /// <summary>
    /// Treats the field as invalid when CustomObjectFormulaName or Name is null, empty or
    /// whitespace-only, or when FieldTypeId is negative. FieldTypeId 0 passes, and no other
    /// property is checked.
    /// </summary>
    public bool IsNotValid()
    {
        return string.IsNullOrWhiteSpace(CustomObjectFormulaName) ||
            FieldTypeId < 0 || string.IsNullOrWhiteSpace(Name);
    }
    /// <summary>
    /// True only for the five FieldTypeId values listed below; every other id, including 0 and
    /// negatives, gives false. The result is recomputed from FieldTypeId on each call and is not
    /// stored.
    /// </summary>
    public bool IsPublicIdField()
    {
        return FieldTypeId == 13 ||
            FieldTypeId == 12 ||
            FieldTypeId == 14 ||
            FieldTypeId == 20 ||
            FieldTypeId == 32;
    }
    #region Mapping

    /// <summary>
    /// Returns a new FieldModel built from dto; the receiver is neither read nor modified, so the
    /// method can be called on any instance. dto must be non-null, and its CustomObjectName is
    /// passed through ToUrlSlug to produce CustomObjectKeyName. SelectListItems,
    /// SelectListPassiveItems, SelectListSelectedItems, VisibleLines, MakeFirstValue,
    /// IsKanbanColumnField, IsTableLoadedOnFirstRequest, ActiveFieldItems and PassiveFieldItems get
    /// no assignment here and keep their defaults of null, 0 or false.
    /// </summary>
    public FieldModel Map(FieldDto dto)
    {
        // DefaultValue is assigned before InputHtmlType in this initializer, and quote trimming
        // still works because it happens when DefaultValue is read, not when it is assigned. Id =
        // dto.Id targets the Id declared in this class, not the hidden base member.
        FieldModel model = new FieldModel()
        {
            PublicId = dto.PublicId,
            DisplayOrder = dto.DisplayOrder,
            Name = dto.Name,
            FormulaName = dto.FormulaName,
            HelpText = dto.HelpText,
            Description = dto.Description,
            FieldTypeId = dto.FieldTypeId,
            FieldType = dto.FieldType,
            DefaultValue = dto.DefaultValue,
            DefaultValueFormulaNames = dto.DefaultValueFormulaNames,
            DefaultValuePublicIds = dto.DefaultValuePublicIds,
            InputHtmlType = dto.InputHtmlType,
            InputMaskPattern = dto.InputMaskPattern,
            CustomObjectPublicId = dto.CustomObjectPublicId,
            CustomObjectFormulaName = dto.CustomObjectFormulaName,
            CustomObjectName = dto.CustomObjectName,
            CustomObjectKeyName = dto.CustomObjectName.ToUrlSlug(),
            IsSystem = dto.IsSystem,
            IsFirstField = dto.IsFirstField,
            IsActive = dto.IsActive,
            IsUnique = dto.IsUnique,
            IsRequired = dto.IsRequired,
            Length = dto.Length,
            DecimalPlaces = dto.DecimalPlaces,
            Width = dto.Width,
            Align = dto.Align,

            OrganizationalUnitName = dto.OrganizationalUnitName,
            OrganizationalUnitFilterType = dto.OrganizationalUnitFilterType,
            OrganizationalUnitDepth = dto.OrganizationalUnitDepth,
            OrganizationalUnitGroupPublicIds = dto.OrganizationalUnitGroupPublicIds,
            OrganizationalUnitGroupNames = dto.OrganizationalUnitGroupNames,
            OrganizationalUnitIncludeItself = dto.OrganizationalUnitIncludeItself,
            OrganizationalUnitShowColumns = dto.OrganizationalUnitShowColumns,

            Operators = dto.Operators,
            LookupObjectPublicId = dto.LookupObjectPublicId,
            LookupObjectName = dto.LookupObjectName,
            LookupObjectKey = dto.LookupObjectKey,
            LookupObjectFormulaName = dto.LookupObjectFormulaName,
            IsMultipleValue = dto.IsMultipleValue,
            IsShortAlphabetically = dto.IsShortAlphabetically,
            IsCalculatedOnlyOnInsert = dto.IsCalculatedOnlyOnInsert,
            IsRadio = dto.IsRadio,
            IsEditable = dto.IsEditable,
            IsControllingFilterAnd = dto.IsControllingFilterAnd,
            ViewFilterPublicId = dto.ViewFilterPublicId,
            ViewFilterFormulaName = dto.ViewFilterFormulaName,
            ViewFilterName = dto.ViewFilterName,
            LookupFieldPublicIds = dto.LookupFieldPublicIds,
            LookupFieldNames = dto.LookupFieldNames,
            LookupFieldFormulaNames = dto.LookupFieldFormulaNames,
            LookupDetailInfoFieldNames = dto.LookupDetailInfoFieldNames,
            LookupDetailInfoFieldPublicIds = dto.LookupDetailInfoFieldPublicIds,
            IsLookupDetailInfoWanted = dto.IsLookupDetailInfoWanted,
            IsLookupFieldGroupWanted = dto.IsLookupFieldGroupWanted,

            PredefinedPublicId = dto.PredefinedPublicId,
            PredefinedName = dto.PredefinedName,
            PredefinedDependencyId = dto.PredefinedDependencyId,
            PredefinedDependencyPublicId = dto.PredefinedDependencyPublicId,

            ControllingCustomObjectFormulaName = dto.ControllingCustomObjectFormulaName,
            ControllingPublicId = dto.ControllingPublicId,
            ControllingName = dto.ControllingName,

            IsEncrypted = dto.IsEncrypted,
            MaskChar = dto.MaskChar,
            ReadMask = dto.ReadMask,

            IsTableRollup = dto.IsTableRollup,
            TablePublicId = dto.TablePublicId,
            TableName = dto.TableName,
            RollupFieldName = dto.RollupFieldName,
            RollupFieldPublicId = dto.RollupFieldPublicId,
            RollupFieldFormulaName = dto.RollupFieldFormulaName,
            AggregateFunctionId = dto.AggregateFunctionId,
            AggregateFunction = dto.AggregateFunction,

            IsCalculateOnClientChange = dto.IsCalculateOnClientChange,
            CalculateTriggerFieldNames = dto.CalculateTriggerFieldNames,
            CalculateTriggerFieldFormulaNames = dto.CalculateTriggerFieldFormulaNames,
            CalculateTriggerFieldPublicIds = dto.CalculateTriggerFieldPublicIds,
            IsClientCalculate = dto.IsClientCalculate,
            IsThousandSeparator = dto.IsThousandSeparator,
            IsUpdateWholeRecord = dto.IsUpdateWholeRecord,
            Property = dto.Property,
            IsPlusButtonActive = dto.IsPlusButtonActive,
            IsViewingFilterButtonActive = dto.IsViewingFilterButtonActive,
            IsSplitSearch = dto.IsSplitSearch,
            IsCheckUnchanged = dto.IsCheckUnchanged,
            IsUniqueCheckClientCalculate = dto.IsUniqueCheckClientCalculate,
            IsAutoIdTextBasedIncrement = dto.IsAutoIdTextBasedIncrement,
            AutoIdIncrementFieldId = dto.AutoIdIncrementFieldId,
            AutoIdIncrementFieldName = dto.AutoIdIncrementFieldName,
            AutoIdIncrementFieldFormulaName = dto.AutoIdIncrementFieldFormulaName,
            AutoIdIncrementFieldPublicId = dto.AutoIdIncrementFieldPublicId,

            CreatedBy = dto.CreatedBy,
            UpdatedBy = dto.UpdatedBy,
            CreatedAt = dto.CreatedAt,
            UpdatedAt = dto.UpdatedAt,
            CustomObjectId = dto.CustomObjectId,
            ControllingId = dto.ControllingId,
            PredefinedId = dto.PredefinedId,
            LookupObjectId = dto.LookupObjectId,
            ViewFilterId = dto.ViewFilterId,
            LookupFieldIds = dto.LookupFieldIds,
            LookupDetailInfoFieldIds = dto.LookupDetailInfoFieldIds,
            RollupFieldId = dto.RollupFieldId,
            VisibleRollupFieldIds = dto.VisibleRollupFieldIds,
            Id = dto.Id,
            SqlColumnPosfix = dto.SqlColumnPosfix,
            IsCalculated = dto.IsCalculated,
            ControllingObjectFieldFormulaName = dto.ControllingObjectFieldFormulaName,
            ControllingObjectFieldName = dto.ControllingObjectFieldName,
            ControllingObjectFieldPublicId = dto.ControllingObjectFieldPublicId
        };
        return model;
    }

    #endregion
}
