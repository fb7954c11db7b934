// Stand-in for the gaming platform's server: what it holds before any client acts (data.json).
using System.Collections.Generic;
using System.IO;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;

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

        public static ServerData Load(string path)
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
            using (var reader = new JsonTextReader(File.OpenText(path)))
                return serializer.Deserialize<ServerData>(reader);
        }

        /// <summary>A store holding the data file's objects, under the nouns of their readers.</summary>
        public ObjectStore Seed()
        {
            var store = new ObjectStore();
            store.Put("Features", Features);
            store.Put("SessionData", SessionData);
            return store;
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
