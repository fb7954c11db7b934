/*
 * Builds a human-readable list of allowed game names from game type ids, using a dictionary
 * supplied at construction. Ids missing from the dictionary are silently skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions
{
    internal class AdditionalOptionsTooltipBuilder
    {
        private readonly IDictionary<BLBaseGUID, string> gameTypesDictionary;

        public AdditionalOptionsTooltipBuilder(IDictionary<BLBaseGUID, string> gameTypesDictionary)
        {
            this.gameTypesDictionary = gameTypesDictionary;
        }

        /// <summary>
        /// Separators are chosen by comparing each name with the first and last names by value.
        /// Three names A, B, C give "A NL/PL, B NL/PL and C NL/PL"; one name gives "A NL/PL"; an
        /// empty input gives an empty string. With duplicate names, any copy equal to the last name
        /// also gets " and " in front of it.
        /// </summary>
        public string GetFormattedAllowedGames(ICollection<BLBaseGUID> allowedGameTypes)
        {
            var allowedGameNames = GetAllowedGameNames(allowedGameTypes);

            var formattedAllowedGamesText = string.Empty;
            foreach (var gameName in allowedGameNames)
            {
                if (allowedGameNames.Count > 1 && allowedGameNames.Last().Equals(gameName))
                {
                    formattedAllowedGamesText += " and ";
                }
                else if (!allowedGameNames.First().Equals(gameName))
                {
                    formattedAllowedGamesText += ", ";
                }

                formattedAllowedGamesText += $"{gameName} NL/PL";
            }

            return formattedAllowedGamesText;
        }

        /// <summary>
        /// Keeps the order of the input collection; unknown ids are filtered out before lookup, so
        /// no KeyNotFoundException is thrown.
        /// </summary>
        private List<string> GetAllowedGameNames(ICollection<BLBaseGUID> allowedGameTypes)
        {
            return allowedGameTypes
                .Where(gameTypeId => gameTypesDictionary.ContainsKey(gameTypeId))
                .Select(gameTypeId => gameTypesDictionary[gameTypeId])
                .ToList();
        }
    }
}
