/*
 * Holds criteria for a custom object or view filter with their combining expression.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace Landanor.ApiClient.Model
{
    internal class CriteriaModel:BaseModel
    {
        private List<Criteria> _criterias;
        public string CustomObjectPublicId { get; set; }
        public string ViewFilterPublicId { get; set; }
        public string ViewFilterFormulaName { get; set; }

        /// <summary>
        /// Never returns null: a null backing field, even one set explicitly, becomes a new empty
        /// list on first read.
        /// </summary>
        public List<Criteria> Criterias { get => _criterias ?? (_criterias = []); set => _criterias = value; }
        public string CriteriasJson { get => JsonSerializer.Serialize(Criterias); }
        public string CriteriaExpression { get; set; }
    }
}
