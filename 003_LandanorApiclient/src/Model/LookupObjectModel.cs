/*
 * Describes a lookup relation between a custom object and a lookup object. It holds both objects'
 * ids, names and formula names, view filter references, a field reference, a page item count,
 * inline-edit and button switches, and audit values. Map copies a LookupRelationDto into a new
 * model and derives two URL slugs from object names along the way. IsNotValid checks the two
 * formula names.
 */
using System;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Helpers;

namespace Landanor.ApiClient.Model;

internal class LookupObjectModel : BaseModel
{
    public string Name { get; set; }
    public string LookupObjectPublicId { get; set; }
    public string LookupObjectName { get; set; }
    /// <summary>
    /// Not present in the dto; Map produces it by passing LookupObjectName through ToUrlSlug.
    /// </summary>
    public string LookupObjectUrlName { get; set; }
    public string LookupObjectFormulaName { get; set; }

    public string CustomObjectPublicId { get; set; }
    public string CustomObjectName { get; set; }
    public string CustomObjectFormulaName { get; set; }
    public string CustomObjectKeyName { get; set; }

    public string ViewFilterPublicId { get; set; }
    public string ViewFilterName { get; set; }
    public string ViewFilterFormulaName { get; set; }
    /// <summary>
    /// Map never sets this object; only the view filter's public id, name and formula name come
    /// from the dto, so it is null on a mapped model.
    /// </summary>
    public ViewFilterModel ViewFilter { get; set; }

    public string FieldPublicId { get; set; }
    public string FieldName { get; set; }
    public string FieldFormulaName { get; set; }
    public string FormulaName { get; set; }
    public int PageItemCount { get; set; }
    public bool IsActive { get; set; }
    public bool IsEditInline { get; set; }
    public bool IsAddInline { get; set; }
    public bool IsShowInEditPage { get; set; }
    public bool IsLoadedOnFirstRequest { get; set; }
    public bool IsNewButtonActive { get; set; }
    public bool IsDetailButtonActive { get; set; }
    public bool IsDeleteButtonActive { get; set; }
    public bool IsEditButtonActive { get; set; }

    public long CreatedBy { get; set; }
    public long UpdatedBy { get; set; }
    public string CreatedByName { get; set; }
    public string UpdatedByName { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }

    /// <summary>
    /// True when either CustomObjectFormulaName or LookupObjectFormulaName is null, empty or
    /// whitespace-only. Name, the public ids and the view filter are not checked, so a relation
    /// without a name still passes.
    /// </summary>
    public bool IsNotValid()
    {
        return string.IsNullOrWhiteSpace(CustomObjectFormulaName) ||
            string.IsNullOrWhiteSpace(LookupObjectFormulaName);
    }

    #region Mapping

    /// <summary>
    /// Returns a new model built from dto and ignores the receiver. dto must be non-null, and both
    /// dto.LookupObjectName and dto.CustomObjectName are read twice: once copied as they are and
    /// once passed through ToUrlSlug to fill LookupObjectUrlName and CustomObjectKeyName.
    /// ViewFilter and audit-free extras are left unset.
    /// </summary>
    public LookupObjectModel Map(LookupRelationDto dto)
    {
        LookupObjectModel model = new LookupObjectModel()
        {
            PublicId = dto.PublicId,
            Name = dto.Name,
            LookupObjectPublicId = dto.LookupObjectPublicId,
            LookupObjectName = dto.LookupObjectName,
            LookupObjectFormulaName = dto.LookupObjectFormulaName,
            LookupObjectUrlName = dto.LookupObjectName.ToUrlSlug(),
            CustomObjectPublicId = dto.CustomObjectPublicId,
            CustomObjectName = dto.CustomObjectName,
            CustomObjectFormulaName = dto.CustomObjectFormulaName,
            CustomObjectKeyName = dto.CustomObjectName.ToUrlSlug(),
            ViewFilterPublicId = dto.ViewFilterPublicId,
            ViewFilterName = dto.ViewFilterName,
            ViewFilterFormulaName = dto.ViewFilterFormulaName,
            FieldPublicId = dto.FieldPublicId,
            FieldName = dto.FieldName,
            PageItemCount = dto.PageItemCount,

            IsActive = dto.IsActive,
            IsEditInline = dto.IsEditInline,
            IsAddInline = dto.IsAddInline,
            IsShowInEditPage = dto.IsShowInEditPage,
            IsLoadedOnFirstRequest = dto.IsLoadedOnFirstRequest,
            IsNewButtonActive = dto.IsNewButtonActive,
            IsDetailButtonActive = dto.IsDetailButtonActive,
            IsDeleteButtonActive = dto.IsDeleteButtonActive,
            IsEditButtonActive = dto.IsEditButtonActive,

            CreatedByName = dto.CreatedByName,
            UpdatedByName = dto.UpdatedByName,
            CreatedBy = dto.CreatedBy,
            UpdatedBy = dto.UpdatedBy,
            CreatedAt = dto.CreatedAt,
            UpdatedAt = dto.UpdatedAt,
            FormulaName = dto.FormulaName,
            FieldFormulaName = dto.FieldFormulaName
        };
        return model;
    }

    #endregion
}

public class LookupRelationModel
{
    public LookupRelationModel()
    {
    }
}
