/*
 * Serializes byte arrays as Base64 JSON strings for the JSON-RPC serializer. It only writes, so
 * reading byte arrays is left to Json.NET's default handling.
 */
using System;
using Newtonsoft.Json;
using System.Reflection;
using StreamJsonRpc;
using System.Net.Http;
using System.Net.Http.Headers;


using Newtonsoft.Json.Serialization;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Config.Settings;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class ByteArrayConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType,
            object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value,
            JsonSerializer serializer)
        {
            // For example, the bytes {1, 2, 3} become "AQID", which the serializer then writes as
            // a quoted string.
            var res = Convert.ToBase64String((byte[])value);

            serializer.Serialize(writer, res);
        }

        /// <summary>
        /// Returning false tells Json.NET never to call ReadJson.
        /// </summary>
        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanConvert(Type t)
        {
            return (typeof(byte[])).IsAssignableFrom(t);
        }
    }
}
