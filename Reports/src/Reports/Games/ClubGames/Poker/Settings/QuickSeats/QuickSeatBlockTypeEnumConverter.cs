/*
 * Fills the base converter's table of block kinds from the server's ids, and adds a conversion of
 * id-to-name pairs that keeps only the allowed kinds.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// Maps the kinds of quick seat block to the ids of the server's constants, both ways.
    /// </summary>
    internal class QuickSeatBlockTypeEnumConverter : GuidEnumConverter<QuickSeatBlockType>
    {
        /// <summary>
        /// The ids come from one server's constants. The transport converter builds one of these
        /// per conversion from that server's session data.
        /// </summary>
        public QuickSeatBlockTypeEnumConverter(QuickSeatBlockTypeIds ids)
            : base(new Dictionary<QuickSeatBlockType, BLBaseGUID>
            {
                [QuickSeatBlockType.ChineseTablesSmartTile] = ids.ChineseTablesSmartTile,
                [QuickSeatBlockType.ChineseTablesWizard] = ids.ChineseTablesWizard,
                [QuickSeatBlockType.DirectLink] = ids.DirectLink,
                [QuickSeatBlockType.PokerBoostSmartTile] = ids.PokerBoostSmartTile,
                [QuickSeatBlockType.PokerBoostWizard] = ids.PokerBoostWizard,
                [QuickSeatBlockType.PokerTablesSmartTile] = ids.PokerTablesSmartTile,
                [QuickSeatBlockType.PokerTablesWizard] = ids.PokerTablesWizard,
                [QuickSeatBlockType.RummyTablesSmartTile] = ids.RummyTablesSmartTile,
                [QuickSeatBlockType.RummyTablesWizard] = ids.RummyTablesWizard,
                [QuickSeatBlockType.TableList] = ids.TableList,
                [QuickSeatBlockType.TournamentList] = ids.TournamentList,
                [QuickSeatBlockType.WindfallsSmartTile] = ids.WindfallsSmartTile,
                [QuickSeatBlockType.WindfallList] = ids.WindfallList,
            })
        {
        }

        /// <summary>
        /// The names of the dictionary's kinds that are among the allowed ones.
        /// </summary>
        public IReadOnlyDictionary<QuickSeatBlockType, string> ConvertDictionary(IEnumerable<KeyValuePair<BLBaseGUID, string>> dictionary,
            IReadOnlyList<QuickSeatBlockType> allowedBlockTypes)
        {
            // The base overload first turns id keys into kinds; then pairs whose kind is not
            // allowed are dropped. Example: names for TableList and DirectLink with allowed =
            // [DirectLink] leave only DirectLink's name. An empty allowed list gives an empty
            // dictionary.
            return ConvertDictionary(dictionary).Where(pair => allowedBlockTypes.Contains(pair.Key))
                .ToDictionary(pair => pair.Key, pair => pair.Value);
        }
    }
}
