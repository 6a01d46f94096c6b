/*
 * Builds a combined model of a button placed on a view filter by merging the placement record's
 * order and ids with the button's own display and behaviour settings. Map reads both transfer
 * objects and returns a new instance, without reading or changing the instance it is called on.
 */
using Landanor.ApiClient.Model;
using System.Linq;

namespace Landanor.Apiclient.Model
{
    internal class ViewFilterButtonModel:ButtonModel
    {
        public long ViewFilterId { get; set; }
        public long ButtonId { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// Custom object id and public id come from the placement dto, while the custom object name
        /// comes from the button dto; a null argument throws NullReferenceException when its first
        /// property is read.
        /// </summary>
        public ViewFilterButtonModel Map(ApiClient.Dto.ViewFilterButtonDto dto, ApiClient.Dto.ButtonDto buttonDto)
        {
            ViewFilterButtonModel result = new ViewFilterButtonModel(
                )
            {
                Order= dto.Order,
                ButtonId=dto.ButtonId,
                CustomObjectId=dto.CustomObjectId,
                CustomObjectPublicId=dto.CustomObjectPublicId,
                ViewFilterId=dto.ViewFilterId,
                LightBoxRatio= buttonDto.LightBoxRatio,
                ButtonTypeId= buttonDto.ButtonTypeId,
                ButtonTypeName= buttonDto.ButtonTypeName,
                FieldPublicId= buttonDto.FieldPublicId,
                FormulaName= buttonDto.FormulaName,
                CustomObjectName= buttonDto.CustomObjectName,
                ForwardTypeId= buttonDto.ForwardTypeId,
                ForwardTypeName= buttonDto.ForwardTypeName,
                FieldName= buttonDto.FieldName,
                FieldId= buttonDto.FieldId,
                FieldFormulaName= buttonDto.FieldFormulaName,
                Description=buttonDto.Description,
                Icon= buttonDto.Icon,
                IconColor= buttonDto.IconColor,
                StaticLink= buttonDto.StaticLink,
                Name= buttonDto.Name,
                PublicId= buttonDto.PublicId,
                BusinessRuleId= buttonDto.BusinessRuleId,
                BusinessRuleName= buttonDto.BusinessRuleName,
                BusinessRulePublicId= buttonDto.BusinessRulePublicId,
            };
            // The result is a fresh object, so Map can be called on any instance, including a
            // blank one.
            return result;
        }

    }
}
