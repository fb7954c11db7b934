/*
 * Holds the choice of one game and the per-category lists a combo box shows for it. The
 * constructor asks the categories service to group the given games by category caption. It turns
 * each group into name/caption combo items, and keeps the selected name apart so it can be set
 * later.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// One game chosen among the given games, which are shown grouped by category.
    /// </summary>
    internal class GamesSingleSelector
    {
        public GamesSingleSelector(IReadOnlyList<BLBaseGame> games, string selectedGameName, GameCategoriesService gameCategoriesService)
        {
            SelectedGameName = selectedGameName;
            // Each category caption keys a list of items whose value is the game's Name and whose
            // text is its Caption, in the order the service returned them. ToDictionary throws if
            // the service returns a caption twice.
            GameCategoriesDictionary = gameCategoriesService.GetGamesByCategoryCaptions(games)
                .ToDictionary(pair => pair.Key,
                    pair => (IReadOnlyList<ComboDictionaryItem<string>>)pair.Value.Select(game => new ComboDictionaryItem<string>(game.Name, game.Caption)).ToList());
        }

        public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> GameCategoriesDictionary { get; }

        /// <summary>
        /// Settable and never checked against the listed games, so it may name a game that no
        /// category contains.
        /// </summary>
        public string SelectedGameName { get; set; }
    }
}
