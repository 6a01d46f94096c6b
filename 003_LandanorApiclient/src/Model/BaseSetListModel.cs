/*
 * Bundles one page of filtered records with the custom object, view filter, sort order and the ad
 * hoc and page criteria that go with a list view.
 */
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Model
{
    internal class BaseSetListModel: BaseModel
    {
        public PagedDto<FilterRecordDto> PagedItems { get; set; }
        public CustomObjectModel CustomObject { get; set; }
        public string FilterId { get; set; }
        public ViewFilterModel Filter { get; set; }
        public string Order { get; set; }
        public bool IsAsc { get; set; }
        public bool IsAdHoc { get; set; }
        public bool IsCalendarControl { get; set; }
        public CriteriaModel AdHocCriteria { get; set; }
        public CriteriaModel PageCriteria { get; set; }
        public bool IsLookupPageFilterOpen { get; set; }
        public LookupRelationModel Relation { get; set; }

        /// <summary>
        /// Starts with an empty page (all counts zero, no items) and fresh criteria and relation
        /// objects, so callers can fill them without null checks; CustomObject and Filter stay null
        /// until set.
        /// </summary>
        public BaseSetListModel()
        {
            PagedItems = new PagedDto<FilterRecordDto>(0,0,0,[]);
            PageCriteria = new CriteriaModel();
            AdHocCriteria = new CriteriaModel();
            Relation = new LookupRelationModel();
        }
    }
}
