/*
 * Base of the game selectors in filters. It holds the game items by category and the picked items,
 * and derives the selected ids from the picked items. Clone makes a new instance through the
 * subclass's Create and copies the server and both collections into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Games selector of a filter: game items grouped by category, and the items the user picked.
    /// The selected ids are the ids of every picked item.
    /// </summary>
    [Serializable]
    public abstract class BaseGameFilter<T> : ICloneable
    {
        protected readonly Dictionary<string, List<GameItem<T>>> gameCategoriesDictionary = new Dictionary<string, List<GameItem<T>>>();
        protected readonly List<GameItem<T>> selectedGameItems = new List<GameItem<T>>();

        /// <summary>
        /// Not serialized, so a deserialized filter holds no server.
        /// </summary>
        [NonSerialized]
        private IServer server;

        protected BaseGameFilter()
        {
        }

        protected BaseGameFilter(IServer server)
        {
            this.server = server;
        }

        protected BLGamesConfig GamesConfig => SessionDataCache.Instance[server].GamesConfig;

        protected abstract BaseGameFilter<T> Create();

        public IReadOnlyList<T> GetSelectedIds()
        {
            // Each item carries several ids, and duplicates across items are dropped: items with
            // a, b and with b, c give a, b, c.
            return selectedGameItems.SelectMany(item => item.Key).Distinct().ToList();
        }

        public object Clone()
        {
            var filter = Create();
            filter.server = server;
            // The category lists and the items are shared with the copy, not duplicated, so
            // changing a category list affects both filters.
            foreach (var pair in gameCategoriesDictionary)
            {
                filter.gameCategoriesDictionary.Add(pair.Key, pair.Value);
            }
            filter.selectedGameItems.AddRange(selectedGameItems);
            return filter;
        }

        public override string ToString()
        {
            return string.Join(", ", selectedGameItems);
        }
    }
}
