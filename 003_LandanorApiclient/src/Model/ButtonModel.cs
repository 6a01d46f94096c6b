/*
 * Describes a button defined on a custom object, with its field, business rule, type, forward
 * target, icon and default-value settings, plus audit fields. Callers check it with the create or
 * update validator, and Map turns a ButtonDto into a fresh model. Related objects appear as pairs
 * of a numeric id and a public id string, and the validators look only at the public id side.
 */
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Enumerations;
using System;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model
{
    internal class ButtonModel : BaseModel
    {
        public string Name { get; set; }
        public string FormulaName { get; set; }
        public Int64 CustomObjectId { get; set; }
        public string CustomObjectPublicId { get; set; }
        public string CustomObjectName { get; set; }
        public string CustomObjectFormulaName { get; set; }
        public Int64 FieldId { get; set; }
        public string FieldPublicId { get; set; }
        public string FieldFormulaName { get; set; }
        public string FieldName { get; set; }
        public Int64 BusinessRuleId { get; set; }
        public string BusinessRulePublicId { get; set; }
        public string BusinessRuleName { get; set; }
        public string BusinessRuleFormulaName { get; set; }
        public int ButtonTypeId { get; set; }
        public string ButtonTypeName { get; set; }
        public int ForwardTypeId { get; set; }
        public string ForwardTypeName { get; set; }
        public string StaticLink { get; set; }
        public int LightBoxRatio { get; set; }
        public string Description { get; set; }
        public bool IsIconViewEnabled { get; set; }
        public string Icon { get; set; }
        public string IconColor { get; set; }
        public bool IsActive { get; set; }
        public Int64 CreatedBy { get; set; }
        public Int64 UpdatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }

        public PermissionTypeAction ActionName { get; private set; }
        public List<KeyValue> FieldValueFormulas { get; set; }
        public bool SendDefaultValueWithButton { get; set; }
        public string SendDefaultValueCustomObjectPublicId { get; set; }
        public string SendDefaultValueCustomObjectName { get; set; }
        public string SendDefaultValueCustomObjectFormulaName { get; set; }

        public ButtonModel()
        {
            // Starts with an empty formula list so it can be appended to; Map replaces it with
            // whatever the DTO holds, which may be null.
            FieldValueFormulas = [];
        }
        /// <summary>
        /// True when the button cannot be created: Name or FormulaName is null or whitespace,
        /// CustomObjectPublicId is null or empty (whitespace alone passes), or ButtonTypeId is
        /// below 1; for example ButtonTypeId 0 fails even with every name set.
        /// </summary>
        public bool IsNotValidForButtonToCreate()
        {
            return string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(FormulaName) || string.IsNullOrEmpty(CustomObjectPublicId) || ButtonTypeId < 1;
        }
        /// <summary>
        /// Same checks as the create test, plus PublicId must be non-empty; the create test ignores
        /// PublicId entirely.
        /// </summary>
        public bool IsNotValidForButtonToUpdate()
        {
            return string.IsNullOrWhiteSpace(Name) || string.IsNullOrWhiteSpace(FormulaName) || string.IsNullOrEmpty(CustomObjectPublicId) || string.IsNullOrEmpty(PublicId) || ButtonTypeId < 1;
        }

        /// <summary>
        /// Builds and returns a new model from the DTO field by field; this instance's values are
        /// neither read nor changed. The object initializer runs after the constructor, so
        /// FieldValueFormulas ends up as the DTO's value. ActionName and the base result fields
        /// other than PublicId keep their defaults.
        /// </summary>
        public ButtonModel Map(ButtonDto dto)
        {
            var item = new ButtonModel
            {
                UpdatedBy = dto.UpdatedBy,
                CreatedBy = dto.CreatedBy,
                PublicId = dto.PublicId,
                IsActive = dto.IsActive,
                CreatedByName = dto.CreatedByName,
                UpdatedByName = dto.UpdatedByName,
                Description = dto.Description,
                Name = dto.Name,
                FormulaName = dto.FormulaName,
                IsIconViewEnabled = dto.IsIconViewEnabled,
                Icon = dto.Icon,
                IconColor = dto.IconColor,
                ButtonTypeId = dto.ButtonTypeId,
                ButtonTypeName = dto.ButtonTypeName,
                ForwardTypeId = dto.ForwardTypeId,
                ForwardTypeName = dto.ForwardTypeName,
                StaticLink = dto.StaticLink,
                LightBoxRatio = dto.LightBoxRatio,
                CustomObjectPublicId = dto.CustomObjectPublicId,
                CustomObjectId = dto.CustomObjectId,
                CustomObjectName = dto.CustomObjectName,
                FieldPublicId = dto.FieldPublicId,
                FieldId = dto.FieldId,
                FieldName = dto.FieldName,
                FieldFormulaName = dto.FieldFormulaName,
                BusinessRulePublicId = dto.BusinessRulePublicId,
                BusinessRuleId = dto.BusinessRuleId,
                BusinessRuleName = dto.BusinessRuleName,
                CreatedAt = dto.CreatedAt,
                UpdatedAt = dto.UpdatedAt,
                FieldValueFormulas = dto.FieldValueFormulas,
                SendDefaultValueCustomObjectName = dto.SendDefaultValueCustomObjectName,
                SendDefaultValueCustomObjectPublicId = dto.SendDefaultValueCustomObjectPublicId,
                SendDefaultValueWithButton = dto.SendDefaultValueWithButton,

                CustomObjectFormulaName = dto.CustomObjectFormulaName,
                BusinessRuleFormulaName = dto.BusinessRuleFormulaName,
                SendDefaultValueCustomObjectFormulaName = dto.SendDefaultValueCustomObjectFormulaName,
            };
            return item;
        }
    }
}
