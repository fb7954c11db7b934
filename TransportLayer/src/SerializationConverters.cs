/*
 * Maps the TBigInteger, TDecimal and TGuid wrappers to and from plain JSON strings, using the
 * string each one keeps in its value field. Each converter writes only that field, so the wrapper
 * object itself never appears in the JSON. Reading accepts only a string or a null token.
 */
using System;
using Com.Torsatra.ServiceManager.General;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBigIntegerConverter : JsonConverter<TBigInteger>
    {
        /// <summary>
        /// Writing the string field through WriteValue emits a JSON string, which matches what
        /// ReadJson expects back.
        /// </summary>
        public override void WriteJson(JsonWriter writer, TBigInteger value, JsonSerializer serializer)
        {
            //Write the value as a string.
            writer.WriteValue(value.value);
        }

        public override TBigInteger ReadJson(JsonReader reader, Type objectType, TBigInteger existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A string token becomes a new wrapper holding that exact text, with no parsing, and a
            // null token gives null. Any other token throws JsonSerializationException, such as
            // the number 123 where "123" is expected.
            TBigInteger value;
            switch (reader.TokenType)
            {
                case JsonToken.String:
                    value = new TBigInteger{value = (string)reader.Value};
                    break;
                case JsonToken.Null:
                    value = null;
                    break;
                default:
                    throw new JsonSerializationException($"Unexpected token type for TBigInteger: {reader.TokenType.ToString()}");
            }
            return value;
        }
    }
    public class TDecimalConverter : JsonConverter<TDecimal>
    {
        public override void WriteJson(JsonWriter writer, TDecimal value, JsonSerializer serializer)
        {
            //Write the value as a string.
            writer.WriteValue(value.value);
        }

        public override TDecimal ReadJson(JsonReader reader, Type objectType, TDecimal existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // The same rule applies here as in TBigIntegerConverter. "12.50" is kept as the text
            // "12.50", so no precision is lost to a floating-point type, while a bare numeric
            // token throws.
            TDecimal value;
            switch (reader.TokenType)
            {
                case JsonToken.String:
                    value = new TDecimal{value= (string)reader.Value};
                    break;
                case JsonToken.Null:
                    value = null;
                    break;
                default:
                    throw new JsonSerializationException($"Unexpected token type for TDecimal: {reader.TokenType.ToString()}");
            }
            return value;
        }
    }
    public class TGuidConverter : JsonConverter<TGuid>
    {
        public override void WriteJson(JsonWriter writer, TGuid value, JsonSerializer serializer)
        {
            //Write the value as a string.
            writer.WriteValue(value.value);
        }

        public override TGuid ReadJson(JsonReader reader, Type objectType, TGuid existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Only string or null tokens are accepted, and the text is stored without checking
            // that it forms a GUID.
            TGuid value;
            switch (reader.TokenType)
            {
                case JsonToken.String:
                    value = new TGuid{value = (string)reader.Value};
                    break;
                case JsonToken.Null:
                    value = null;
                    break;
                default:
                    throw new JsonSerializationException($"Unexpected token type for TGuid: {reader.TokenType.ToString()}");
            }
            return value;
        }
    }
}
