/*
 * Describes a custom object's names, key, required field settings, active state and audit data,
 * with validators for creation and editing and a mapper from CustomObjectDto.
 */
using Landanor.ApiClient.Dto;
using System;

namespace Landanor.ApiClient.Model
{
    internal class CustomObjectModel:BaseModel
    {
        public string Name { get; set; }
        public string Key { get; set; }
        public Int64 Id { get; set; }
        public bool IsActive { get; set; }
        public bool IsRecordsCopied { get; set; }
        public string RequiredFieldName { get; set; }
        public string PluralName { get; set; }
        public string FormulaName { get; set; }
        public string RequiredFieldFormula { get; set; }
        public string RequiredFieldFormulaName { get; set; }
        public bool IsCalculatedOnlyOnInsert { get; set; }
        public Int64 CreatedBy { get; set; }
        public Int64 UpdatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }

        /// <summary>
        /// The inverse of IsNotValid, so it applies the full creation checks, not the edit ones.
        /// </summary>
        public bool IsValid()
        {
            return !this.IsNotValid();
        }
        /// <summary>
        /// Creation check: fails when any of Name, FormulaName, PluralName, RequiredFieldName or
        /// RequiredFieldFormulaName is null or whitespace.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(FormulaName) || string.IsNullOrWhiteSpace(PluralName) || string.IsNullOrWhiteSpace(RequiredFieldName)
                || string.IsNullOrWhiteSpace(RequiredFieldFormulaName);
        }
        /// <summary>
        /// Drops the two required-field names, so an object with only Name, FormulaName and
        /// PluralName set passes.
        /// </summary>
        public bool IsNotValidForEdit()
        {
            return string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(FormulaName)
                || string.IsNullOrWhiteSpace(PluralName);
        }

        /// <summary>
        /// Returns a new model from the DTO without reading this instance; RequiredFieldName,
        /// RequiredFieldFormula, IsRecordsCopied and IsCalculatedOnlyOnInsert are not copied and
        /// keep their defaults.
        /// </summary>
        public CustomObjectModel Map(CustomObjectDto item)
        {
            var model = new CustomObjectModel
            {
                PublicId = item.PublicId,
                Id = item.Id,
                Name = item.Name,
                PluralName = item.PluralName,
                FormulaName = item.FormulaName,
                IsActive = item.IsActive,
                CreatedByName = item.CreatedByName,
                UpdatedByName = item.UpdatedByName,
                CreatedBy = item.CreatedBy,
                UpdatedBy = item.UpdatedBy,
                CreatedAt = item.CreatedAt,
                UpdatedAt = item.UpdatedAt,
                RequiredFieldFormulaName = item.RequiredFieldFormulaName,
                Key=item.Key
            };

            return model;
        }
    }
}
