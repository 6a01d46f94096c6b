using System.ComponentModel.DataAnnotations;

namespace Landanor.ApiClient.Model;

/// <summary>
/// List request with on-page search criteria. PageCriteria is never null after construction.
/// </summary>
internal class RecordListModel : BaseSetListModel
{
    /// <summary>
    /// Sayfa üzerindeki arama için kullanılacak model
    /// </summary>
    public CriteriaModel PageCriteria { get; set; }
    /// <summary>
    /// Disarıdan gelecek ilk request'te çekilecek liste
    /// true olduğunda liste filtrelenip çekilir
    /// </summary>
    public bool IsPageCriteriaDraw { get; set; }
    public RecordListModel()
    {
        PageCriteria = new CriteriaModel();
    }
}
