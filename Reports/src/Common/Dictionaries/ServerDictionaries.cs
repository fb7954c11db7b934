using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    /// <summary>
    /// The dictionaries of one server by name (DYID_... from the server, SYNTH_... made by the
    /// client from the session data).
    /// </summary>
    public class ServerDictionaries
    {
        private readonly IDictionary<string, GUIDDictionary> dictionaries = new Dictionary<string, GUIDDictionary>();

        public void SetDictionary(string dictionaryId, GUIDDictionary dictionary)
        {
            lock (dictionaries)
                dictionaries[dictionaryId] = dictionary;
        }

        /// <summary>
        /// The names of the dictionaries.
        /// </summary>
        public IReadOnlyList<string> DictionaryIds
        {
            get
            {
                lock (dictionaries)
                    return dictionaries.Keys.ToList();
            }
        }

        public bool ContainsDictionary(string dictionaryId)
        {
            lock (dictionaries)
                return dictionaries.ContainsKey(dictionaryId);
        }

        /// <summary>
        /// The dictionary with this name; an unknown name is an error.
        /// </summary>
        public GUIDDictionary GetDictionary(string dictionaryId)
        {
            lock (dictionaries)
            {
                if (dictionaries.TryGetValue(dictionaryId, out GUIDDictionary dictionary))
                    return dictionary;
            }
            throw new TorsatraException("Unknown dictionary: " + dictionaryId);
        }
    }
}
