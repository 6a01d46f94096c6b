/*
 * Carries an amount, From and To values, a Type and a Date for a currency conversion; declared
 * without an access modifier, so only this assembly can use it.
 */
namespace Landanor.ApiClient.Request
{
    class ConvertCurrencyRequest
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Type { get; set; }
        public decimal FromValue { get; set; }
        public DateTime Date { get; set; }
        public bool IsPerformanceLogEnabled { get; set; }
    }
}
