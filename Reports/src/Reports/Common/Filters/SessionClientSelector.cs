/*
 * Builds a grouped multi selector of the server's session client types, keyed by client id and
 * grouped by category name. The category names come from one of the server's dictionaries, and a
 * per-client name map is kept for the display text. Create and CopyTo let the base make a copy
 * that shares the caption and the name map.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Picks the session clients (web, mobile...) of the server, grouped by their category.
    /// </summary>
    internal class SessionClientSelector : GroupedMultiSelector<BLBaseGUID, string>
    {
        private const string CATEGORY_DICTIONARY = "DYID_SESSION_CLIENT_CATEGORY";

        private string caption;

        /// <summary>
        /// Empty instance for Create; CopyTo fills it afterwards.
        /// </summary>
        private SessionClientSelector()
        {
        }

        public SessionClientSelector(IServer server)
            : this(server, null)
        {
        }

        public SessionClientSelector(SelectorParameters parameters)
            : this(parameters.Server, parameters.Attribute as SessionClientSelectorAttribute)
        {
        }

        private SessionClientSelector(IServer server, SessionClientSelectorAttribute attribute)
        {
            caption = attribute?.Caption;
            IReadOnlyList<BLSessionClientType> clients = SessionDataCache.Instance[server].SessionClientTypes;
            var categories = AllDictionaries.Instance.GetDictionaries(server);
            // Without the category dictionary, every client lands in the empty-string group.
            IReadOnlyDictionary<BLBaseGUID, string> names = categories.ContainsDictionary(CATEGORY_DICTIONARY)
                ? categories.GetDictionary(CATEGORY_DICTIONARY)
                : new Dictionary<BLBaseGUID, string>();
            // A client with no category id, or with one missing from the dictionary, also goes
            // into the empty-string group. SelectAll defaults to false when there is no attribute.
            Init(clients.GroupBy(client => client.CategoryId != null && names.TryGetValue(client.CategoryId, out string name) ? name : string.Empty)
                    .ToDictionary(group => group.Key, group => (IReadOnlyList<BLBaseGUID>)group.Select(client => client.Id).ToList()),
                attribute?.SelectAll ?? false);
            // Client ids must be unique, because ToDictionary throws on a duplicate key.
            Names = clients.ToDictionary(client => client.Id, client => client.Name);
        }

        public IReadOnlyDictionary<BLBaseGUID, string> Names { get; private set; }

        protected override GroupedMultiSelector<BLBaseGUID, string> Create()
        {
            return new SessionClientSelector();
        }

        protected override void CopyTo(GroupedMultiSelector<BLBaseGUID, string> selector)
        {
            base.CopyTo(selector);
            ((SessionClientSelector)selector).caption = caption;
            ((SessionClientSelector)selector).Names = Names;
        }

        public override string ToString()
        {
            // The caption is prefixed as is, with no separator: "Clients: " with Web and Mobile
            // selected gives "Clients: Web, Mobile".
            return caption + string.Join(", ", GetSelectedIds().Select(id => Names[id]));
        }
    }
}
