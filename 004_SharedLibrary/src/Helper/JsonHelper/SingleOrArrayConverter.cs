/*
 * Reads a List<T> from JSON that may be either an array or a single object, wrapping a lone object
 * in a one-item list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace SharedLibrary.Helper.JsonHelper
{
    public class SingleOrArrayConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(List<T>);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            if (token.Type == JTokenType.Array) return token.ToObject<List<T>>();
            if (token.Type == JTokenType.Object) return new List<T> { token.ToObject<T>() };

            // Any other token, such as null, a string or a number, yields null instead of an
            // error.
            return null;
        }

        /// <summary>
        /// Serializing a List&lt;T&gt; through this converter throws.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) =>
            throw new NotSupportedException();
    }
}
