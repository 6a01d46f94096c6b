using Landanor.ApiClient.Enumerations;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;

namespace Landanor.ApiClient.Model
{
    /// <summary>
    /// One filter condition. Number is the index that CriteriasExpression refers to, as in "1 AND
    /// 2".
    /// </summary>
    public class Criteria
    {
        public int Number { get; set; }
        /// <summary>
        /// example: field formula name
        /// </summary>
        public string FieldFormulaName { get; set; }
        /// <summary>
        /// Possible Types; Equal = "EQ", NotEqual = "NE", Contains = "LIKE", NotContains = "NOTLIKE", GreaterThan = "GT", GreaterThanEqual = "GTE", LessThan = "LT", LessThanEqual = "LTE", Special = "SP", IsNull = "ISNULL", NotNull = "NOTNULL",
        /// </summary>
        public string OperatorName { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// only for report export service
        /// </summary>
        public string Text { get; set; }
        
        public Criteria()
        {
            // Text starts empty, never null, for new instances.
            Text = Text ?? string.Empty;
        }
    }

    public class CriteriaHelperModel
    {
        public List<Criteria> Criterias { get; set; }
        //example: 1 AND 2 
        public string CriteriasExpression { get; set; }
    }
}
