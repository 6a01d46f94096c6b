/*
 * Holds a string key-value pair and builds one from a field item's PublicId and Name.
 */
namespace Landanor.ApiClient
{
    public class KeyValue
    {
        public KeyValue(string key, string value)
        {
            Key = key; 
            Value = value;
        }

        public KeyValue()
        {
        }

        public string Key { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Uses no state of this instance and returns a new pair; a null item throws.
        /// </summary>
        public KeyValue MapForFieldItem(Model.FieldItemModel item)
        {
            var keyValue = new KeyValue
            {
                Key = item.PublicId,
                Value = item.Name
            };
            return keyValue;
        }

    }
}
