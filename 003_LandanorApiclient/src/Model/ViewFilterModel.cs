/*
 * Describes a saved view filter for a custom object: its criteria, its visible, hidden and
 * aggregated fields, its enabled buttons and actions, its ordering and its page-level criteria.
 * The constructor creates every collection empty, so Map can append to them directly. Map builds a
 * new filter from the transfer object, turning each field dto into a FieldModel, matching each
 * button link against a separately supplied list of button definitions, and handing page criteria
 * to ViewFilterPageCriteriaModel. IsNotValid checks the custom object id and the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Dto;
using Landanor.Apiclient.Model;

namespace Landanor.ApiClient.Model
{
    class ViewFilterModel : CriteriaModel
    {
        public long Id { get; set; }
        public string CustomObjectName { get; set; }
        public string Name { get; set; }
        public string FormulaName { get; set; }
        public List<FieldModel> VisibleFields { get; set; }
        public List<FieldModel> HiddenFields { get; set; }
        public List<FieldModel> AggregationFields { get; set; }
        public List<ViewFilterButtonModel> Buttons { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefaultFilter { get; set; }
        public bool IsSystemFilter { get; set; }

        public bool IsEditInlineOn { get; set; }

        public bool IsDetailButtonActive { get; set; }
        public bool IsActiveButtonActive { get; set; }
        public bool IsDeleteButtonActive { get; set; }
        public bool IsEditButtonActive { get; set; }
        public bool IsFilterSearchBoxActive { get; set; }
        public bool IsInstantFilterActive { get; set; }
        public bool IsKanbanButtonActive { get; set; }
        public bool IsCalendarButtonActive { get; set; }
        public bool IsMapButtonActive { get; set; }
        public bool IsExportButtonActive { get; set; }
        public bool IsBulkProcessButtonActive { get; set; }
        public bool IsNewButtonActive { get; set; }
        public bool IsEditInlineButtonActive { get; set; }
        public string Description { get; set; }

        public string CriteriaExpressionDetail { get; set; }
        public string OrderingFieldPublicId { get; set; }
        public string OrderingFieldName { get; set; }
        public bool IsAscending { get; set; }
        public string Ordering { get; set; }
        public long CreatedBy { get; set; }
        public long UpdatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsTreeButtonActive { get; set; }
        public bool IsRelationDetail { get; set; }
        public string LookupRelationPublicId { get; set; }
        public string LookupRelationName { get; set; }
        public bool IsCellEditingEnabled { get; set; }
        /// <summary>
        /// Not null after construction; Map replaces it only when the dto carries page criteria.
        /// </summary>
        public ViewFilterPageCriteriaModel PageCriteria { get; set; }


        /// <summary>
        /// True when CustomObjectPublicId, which is not declared here and so comes from the base
        /// class, fails StringHelper.IsNotPublicId, or when Name is blank.
        /// </summary>
        public bool IsNotValid()
        {            
            return StringHelper.IsNotPublicId(CustomObjectPublicId) || string.IsNullOrWhiteSpace(Name);
        }


        /// <summary>
        /// Map fills these lists only through Add, so without this setup adding the first hidden
        /// field would throw a NullReferenceException.
        /// </summary>
        public ViewFilterModel()
        {
            VisibleFields = new List<FieldModel>();
            HiddenFields = new List<FieldModel>();
            AggregationFields = new List<FieldModel>();
            Buttons = new List<ViewFilterButtonModel>();
            PageCriteria = new ViewFilterPageCriteriaModel();
        }


        /// <summary>
        /// Builds a new filter; the instance it is called on is not used. Id is never assigned and
        /// stays 0. dto.HiddenFields, VisibleFields, AggregationFields, Buttons and
        /// PageFilterModel.Criterias must all be non-null, because Count is read on each before
        /// anything is checked.
        /// </summary>
        public ViewFilterModel Map(ViewFilterDto dto, List<ButtonDto> buttonDtos)
        {
            var viewFilter = new ViewFilterModel()
            {
                PublicId = dto.PublicId,
                CustomObjectPublicId = dto.CustomObjectPublicId,
                CustomObjectName = dto.CustomObjectName,
                Name = dto.Name,
                IsActive = dto.IsActive,
                IsDefaultFilter = dto.IsDefaultFilter,
                CriteriaExpression = dto.CriteriaExpression,
                CriteriaExpressionDetail = dto.CriteriaExpressionDetail,
                IsSystemFilter = dto.IsSystemFilter,
                IsEditInlineOn = dto.IsEditInlineOn,
                IsDetailButtonActive = dto.IsDetailButtonActive,
                IsActiveButtonActive = dto.IsActiveButtonActive,
                IsDeleteButtonActive = dto.IsDeleteButtonActive,
                IsEditButtonActive = dto.IsEditButtonActive,
                IsFilterSearchBoxActive = dto.IsFilterSearchBoxActive,
                IsInstantFilterActive = dto.IsInstantFilterActive,
                IsKanbanButtonActive = dto.IsKanbanButtonActive,
                IsCalendarButtonActive = dto.IsCalendarButtonActive,
                IsMapButtonActive = dto.IsMapButtonActive,
                IsExportButtonActive = dto.IsExportButtonActive,
                IsBulkProcessButtonActive = dto.IsBulkProcessButtonActive,
                IsNewButtonActive = dto.IsNewButtonActive,
                IsEditInlineButtonActive = dto.IsEditInlineButtonActive,
                Criterias = dto.Criterias,
                Description = dto.Description,
                OrderingFieldPublicId = dto.OrderingFieldPublicId,
                OrderingFieldName = dto.OrderingFieldName,
                IsAscending = dto.IsAscending,
                Ordering = dto.Ordering,
                CreatedByName = dto.CreatedByName,
                UpdatedByName = dto.UpdatedByName,
                CreatedBy = dto.CreatedBy,
                UpdatedBy = dto.UpdatedBy,
                CreatedAt = dto.CreatedAt,
                UpdatedAt = dto.UpdatedAt,
                IsTreeButtonActive = dto.IsTreeButtonActive,
                IsRelationDetail = dto.IsRelationDetail,
                LookupRelationPublicId = dto.LookupRelationPublicId,
                LookupRelationName = dto.LookupRelationName,
                FormulaName = dto.FormulaName,
                IsCellEditingEnabled = dto.IsCellEditingEnabled,

            };

            // Each field dto becomes a fresh FieldModel, appended in the dto's order; the Count
            // guard only skips the loop, so an empty list yields the same empty result.
            FieldModel fieldModel;
            if (dto.HiddenFields.Count > 0)
            {
                foreach (var field in dto.HiddenFields)
                {
                    fieldModel = new FieldModel();
                    fieldModel = fieldModel.Map(field);
                    viewFilter.HiddenFields.Add(fieldModel);
                }
            }

            // Same conversion as for hidden fields, appended to the visible list.
            FieldModel fieldModel2;
            if (dto.VisibleFields.Count > 0)
            {
                foreach (var field in dto.VisibleFields)
                {
                    fieldModel2 = new FieldModel();
                    fieldModel2 = fieldModel2.Map(field);
                    viewFilter.VisibleFields.Add(fieldModel2);
                }
            }

            // Same conversion again, appended to the aggregation list.
            FieldModel fieldModel3;
            if (dto.AggregationFields.Count > 0)
            {
                foreach (var field in dto.AggregationFields)
                {
                    fieldModel3 = new FieldModel();
                    fieldModel3 = fieldModel3.Map(field);
                    viewFilter.AggregationFields.Add(fieldModel3);
                }
            }

            // Each button entry points by ButtonPublicId to a definition in buttonDtos, and the
            // first definition with that PublicId is merged with the entry. An entry whose id is
            // absent from buttonDtos is skipped, so three entries with one unknown id give two
            // buttons. buttonDtos must be non-null whenever dto.Buttons has items.
            ButtonDto buttondto;
            ViewFilterButtonModel viewfilterButtonmodel;
            if (dto.Buttons.Count > 0)
            {
                foreach (var buttonff in dto.Buttons)
                {
                    buttondto = buttonDtos.Where(x => x.PublicId == buttonff.ButtonPublicId).FirstOrDefault();
                    if (buttondto == null)
                        continue;

                    viewfilterButtonmodel = new ViewFilterButtonModel();
                    viewfilterButtonmodel = viewfilterButtonmodel.Map(buttonff, buttondto);
                    viewFilter.Buttons.Add(viewfilterButtonmodel);

                }
            }

            // With no page criteria the constructor's empty instance stays, with no view filter or
            // custom object id set.
            if (dto.PageFilterModel.Criterias.Count > 0)
            {
                viewFilter.PageCriteria = ViewFilterPageCriteriaModel.Map(dto.PageFilterModel.Criterias, dto);
            }


            return viewFilter;
        }



    }
}
