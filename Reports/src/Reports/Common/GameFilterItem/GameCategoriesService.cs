using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Sorts games into the categories that game selectors show as groups: by default one group
    /// per game meta type, games ordered by caption.
    /// </summary>
    internal class GameCategoriesService
    {
        protected virtual string GetCategoryCaption(BLBaseGame game)
        {
            return game.GameMetaType.ToString();
        }

        public virtual IReadOnlyList<BLBaseGame> OrderGames(IReadOnlyList<BLBaseGame> games)
        {
            return games.OrderBy(game => game.Caption, StringComparer.CurrentCulture).ToList();
        }

        /// <summary>
        /// The ordered games by the caption of their category, categories in the order of their
        /// first game.
        /// </summary>
        public IDictionary<string, ICollection<BLBaseGame>> GetGamesByCategoryCaptions(IEnumerable<BLBaseGame> games)
        {
            var result = new Dictionary<string, ICollection<BLBaseGame>>();
            foreach (BLBaseGame game in OrderGames(games.ToList()))
            {
                string caption = GetCategoryCaption(game);
                if (!result.TryGetValue(caption, out ICollection<BLBaseGame> group))
                {
                    result.Add(caption, group = new List<BLBaseGame>());
                }

                group.Add(game);
            }

            return result;
        }
    }
}
