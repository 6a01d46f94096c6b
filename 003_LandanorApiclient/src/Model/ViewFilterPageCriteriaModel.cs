/*
 * Holds the page-level criteria of a view filter, together with the filter and custom object they
 * belong to and whether the page filter panel is collapsed; two static factories build it either
 * from a dedicated page-criteria dto or from a criteria list plus the owning view filter dto.
 */
using Landanor.ApiClient.Dto;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model
{
    class ViewFilterPageCriteriaModel : CriteriaModel
    {
        public bool IsPageFilterCollapsed { get; set; }

        /// <summary>
        /// Reads the ids and collapsed flag from dto.ViewFilter, which must not be null; Criterias
        /// shares the dto's list.
        /// </summary>
        public static ViewFilterPageCriteriaModel Map(ViewFilterPageCriteriaDto dto)
        {
            var model = new ViewFilterPageCriteriaModel()
            {
                ViewFilterPublicId = dto.ViewFilter.PublicId,
                CustomObjectPublicId = dto.ViewFilter.CustomObjectPublicId,
                IsPageFilterCollapsed = dto.ViewFilter.IsPageFilterCollapsed,
                Criterias = dto.Criterias
            };

            return model;
        }

        /// <summary>
        /// Called by ViewFilterModel.Map; the list is stored as given, not copied, and the other
        /// values come from the view filter dto.
        /// </summary>
        public static ViewFilterPageCriteriaModel Map(List<Criteria> dto, ViewFilterDto viewFilterDto)
        {
            var model = new ViewFilterPageCriteriaModel()
            {
                ViewFilterPublicId = viewFilterDto.PublicId,
                CustomObjectPublicId = viewFilterDto.CustomObjectPublicId,
                IsPageFilterCollapsed = viewFilterDto.IsPageFilterCollapsed,
                Criterias = dto
            };

            return model;
        }
    }
}
