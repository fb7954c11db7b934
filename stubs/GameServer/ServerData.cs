// Stand-in for the gaming platform's server: what it holds before any client acts (data.json).
using System.Collections.Generic;
using System.IO;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    /// <summary>
    /// The data file: admin accounts, session timeout, feature flags, and the session data
    /// (dictionaries and server constants) that getSessionData answers.
    /// </summary>
    public class ServerData
    {
        public List<Account> Admins = new List<Account>();
        public long SessionTimeout;
        public TFeaturesConfig Features;
        public TSessionData SessionData;
        /// <summary>Objects the server holds from its start, such as the tournaments it has run.</summary>
        public List<Held> Objects = new List<Held>();
        /// <summary>
        /// Nouns that name the objects of another kind (the settings of a table group are the
        /// group), by the start of the noun.
        /// </summary>
        public Dictionary<string, string> KindAliases = new Dictionary<string, string>();

        public static ServerData Load(string path)
        {
            using (var reader = new JsonTextReader(File.OpenText(path)))
                return Serializer().Deserialize<ServerData>(reader);
        }

        private static JsonSerializer Serializer()
        {
            // Items of a base-typed array (the games of gameConfig) name their class by "$type".
            var serializer = new JsonSerializer
            {
                TypeNameHandling = TypeNameHandling.Auto,
                SerializationBinder = new SerializationBinder()
            };
            serializer.Converters.Add(new TGuidConverter());
            serializer.Converters.Add(new TDecimalConverter());
            serializer.Converters.Add(new TBigIntegerConverter());
            return serializer;
        }

        /// <summary>A store holding the data file's objects, under the nouns of their readers.</summary>
        public ObjectStore Seed()
        {
            var store = new ObjectStore(KindAliases);
            store.Put("Features", Features);
            store.Put("SessionData", SessionData);
            foreach (var held in Objects)
            {
                var obj = held.value.ToObject(typeof(TGuid).Assembly.GetType(typeof(TGuid).Namespace + "." + held.type, true), Serializer());
                store.Put(held.kind, obj);
                if (held.owner != null)
                    store.Own(obj, held.owner);
            }
            return store;
        }

        /// <summary>An object of a transport type, kept under the kind that its readers name.</summary>
        public class Held
        {
            public string kind;
            public string type;
            public JObject value;
            /// <summary>Whose record it is, where its fields name no one (a player's rummy sessions).</summary>
            public TGuid owner;
        }

        public class Account
        {
            public string loginName;
            public string password;
            public TGuid adminId;
            public string[] permissions;
            public string[] faces;
        }
    }
}
