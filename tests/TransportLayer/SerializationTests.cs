/*
 * Round-trips transport objects through a JsonSerializer set up with the custom binder and
 * converters, and checks the JSON they produce. Type names are short $type values, and TGuid,
 * TDecimal and TBigInteger are plain strings. Byte arrays become a single string, and dates are
 * written in UTC. It also checks that those value types are read only from JSON strings or null,
 * and that an unknown $type fails to bind.
 */
using System;
using System.IO;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.TransportLayer
{
    /// <summary>
    /// The binder and converters on real values, set up as the JSON-RPC services set them up.
    /// </summary>
    public class SerializationTests
    {
        private static JsonSerializer CreateSerializer()
        {
            // TypeNameHandling.Objects writes $type on every object, and that is how an array of
            // TBaseTransportObject reads back as its concrete subclasses; the binder maps those
            // names to types.
            var serializer = new JsonSerializer
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                SerializationBinder = new SerializationBinder(),
                TypeNameHandling = TypeNameHandling.Objects
            };
            serializer.Converters.Add(new ByteArrayConverter());
            serializer.Converters.Add(new TGuidConverter());
            serializer.Converters.Add(new TDecimalConverter());
            serializer.Converters.Add(new TBigIntegerConverter());
            return serializer;
        }

        private static string Write(object value)
        {
            var writer = new StringWriter();
            CreateSerializer().Serialize(writer, value);
            return writer.ToString();
        }

        private static T Read<T>(string json)
        {
            return CreateSerializer().Deserialize<T>(new JsonTextReader(new StringReader(json)));
        }

        [Fact]
        public void TransportObjects_TravelWithShortTypeNamesAndPlainValues()
        {
            var local = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Local);
            var objects = new TBaseTransportObject[]
            {
                new TCurrencyMoney {currency = new TGuid {value = "EUR"}, value = new TDecimal {value = "0.1000000000000000000001"}},
                new TStoredFileContent {guid = new TGuid {value = "file-1"}, content = new byte[] {0, 128, 255}},
                new TActiveQuery {startDate = local, queryId = "q"}
            };

            var json = JArray.Parse(Write(objects));

            Assert.Equal("TCurrencyMoney", (string) json[0]["$type"]);
            Assert.Equal(JTokenType.String, json[0]["currency"].Type);
            // The decimal keeps all of its digits because it travels as a string, never as a JSON
            // number.
            Assert.Equal("0.1000000000000000000001", (string) json[0]["value"]);
            Assert.Equal("AID/", (string) json[1]["content"]);
            // DateTimeZoneHandling.Utc converts the local DateTime to UTC when writing, so the
            // text ends in Z.
            Assert.EndsWith("Z", json[2]["startDate"].ToString(Formatting.None).Trim('"'));

            var back = Read<TBaseTransportObject[]>(json.ToString());
            var money = Assert.IsType<TCurrencyMoney>(back[0]);
            Assert.Equal("EUR", money.currency.value);
            Assert.Equal("0.1000000000000000000001", money.value.value);
            Assert.Equal(new byte[] {0, 128, 255}, Assert.IsType<TStoredFileContent>(back[1]).content);
            var startDate = Assert.IsType<TActiveQuery>(back[2]).startDate.Value;
            Assert.Equal(DateTimeKind.Utc, startDate.Kind);
            // Reading back gives the same instant with UTC kind, not the local value that was
            // written.
            Assert.Equal(local.ToUniversalTime(), startDate);
        }

        [Fact]
        public void BigIntegersDecimalsAndGuids_AreReadOnlyFromStringsOrNull()
        {
            Assert.Equal("\"123456789012345678901234567890\"", Write(new TBigInteger {value = "123456789012345678901234567890"}));
            Assert.Equal("123456789012345678901234567890", Read<TBigInteger>("\"123456789012345678901234567890\"").value);
            Assert.Null(Read<TDecimal>("null"));
            // A JSON number, even a small one, is refused rather than converted; only a string or
            // null is accepted.
            Assert.Throws<JsonSerializationException>(() => Read<TBigInteger>("12"));
            Assert.Throws<JsonSerializationException>(() => Read<TDecimal>("1.5"));
            Assert.Throws<JsonSerializationException>(() => Read<TGuid>("{}"));
        }

        [Fact]
        public void Binder_ResolvesNamesInTheTransportNamespaceOnly()
        {
            // An unknown $type name makes reading throw JsonSerializationException.
            Assert.Throws<JsonSerializationException>(
                () => Read<TBaseTransportObject>("{\"$type\":\"NotATransportType\"}"));
        }
    }
}
