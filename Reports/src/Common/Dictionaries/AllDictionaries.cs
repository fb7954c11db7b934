/*
 * Keeps one ServerDictionaries per server in a single shared instance. Each one is created empty
 * the first time it is asked for, and its dictionaries are replaced one by one when session data
 * arrives. GetDictionaries is the only place entries are made, so GetDictionary and
 * SetDictionaries both go through it and share its lock. Remove drops a server's entry, so the
 * next request for that server starts empty again.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    /// <summary>
    /// The dictionaries of every logged-in server.
    /// </summary>
    public class AllDictionaries
    {
        private static readonly AllDictionaries instance = new AllDictionaries();

        private readonly Dictionary<IServer, ServerDictionaries> servers = new Dictionary<IServer, ServerDictionaries>();

        public static AllDictionaries Instance => instance;

        /// <summary>
        /// The server's dictionaries, empty until its session data fills them.
        /// </summary>
        public ServerDictionaries GetDictionaries(IServer server)
        {
            // The lock covers the lookup and the insert together, so two threads asking for a new
            // server cannot both add it; Add would throw on the duplicate.
            lock (servers)
            {
                // A server asked for twice gets the same object back, so a caller holding it sees
                // later SetDictionaries updates.
                if (!servers.TryGetValue(server, out ServerDictionaries dictionaries))
                {
                    dictionaries = new ServerDictionaries();
                    servers.Add(server, dictionaries);
                }
                return dictionaries;
            }
        }

        public GUIDDictionary GetDictionary(string dictionaryId, IServer server)
        {
            return GetDictionaries(server).GetDictionary(dictionaryId);
        }

        /// <summary>
        /// Makes the server's GUID dictionaries those of its session data, without the values of
        /// features that are off.
        /// </summary>
        public void SetDictionaries(IServer server, ServerDictionariesContainer container)
        {
            ServerDictionaries dictionaries = GetDictionaries(server);
            // Only the dictionaries named in the container are replaced; any the container lacks
            // keep their previous values.
            foreach (KeyValuePair<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>> dictionary in container.GuidServerDictionaryRecords)
            {
                var values = new GUIDDictionary();
                foreach (BLServerDictionaryRecord record in dictionary.Value.Values)
                {
                    // Hidden records are skipped, but the dictionary is still set, so one whose
                    // records are all hidden ends up empty rather than keeping its old values.
                    if (!record.HiddenByFeatures)
                        values.Add(record.Id, record.Name);
                }
                dictionaries.SetDictionary(dictionary.Key, values);
            }
        }

        public void Remove(IServer server)
        {
            lock (servers)
                servers.Remove(server);
        }
    }
}
