/*
 * Sorts quick seat block types into groups and maps each type to the kind of UI that edits it. The
 * groups are built from fixed lists. Wizard holds every table wizard and smart tile type plus the
 * windfalls smart tile; List holds both tournament list types plus the table list; direct link
 * stands alone. GetQuickSeatUiType tests list, then wizard, then direct link, and throws for any
 * type outside them. GetQuickSeatUiTypes applies it to a set of allowed types and drops
 * duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    internal static class QuickSeatBlockTypes
    {
        /// <summary>
        /// Each group property builds a new list on every access, so no shared list is ever
        /// modified, at the cost of one allocation per check.
        /// </summary>
        private static IReadOnlyList<QuickSeatBlockType> Wizard => new List<QuickSeatBlockType>(TableWizard) { TournamentWizard };
        private static IReadOnlyList<QuickSeatBlockType> List => new List<QuickSeatBlockType>(TournamentList) { TableList };
        private static IReadOnlyList<QuickSeatBlockType> TableWizard => new List<QuickSeatBlockType>
        {
            QuickSeatBlockType.ChineseTablesWizard,
            QuickSeatBlockType.PokerBoostWizard,
            QuickSeatBlockType.PokerTablesWizard,
            QuickSeatBlockType.RummyTablesWizard,
            QuickSeatBlockType.ChineseTablesSmartTile,
            QuickSeatBlockType.PokerBoostSmartTile,
            QuickSeatBlockType.PokerTablesSmartTile,
            QuickSeatBlockType.RummyTablesSmartTile
        };
        /// <summary>
        /// This smart tile is the only tournament entry in the wizard group, and
        /// IsTournamentWizardType matches it alone.
        /// </summary>
        private static QuickSeatBlockType TournamentWizard => QuickSeatBlockType.WindfallsSmartTile;
        private static IReadOnlyList<QuickSeatBlockType> TournamentList => new List<QuickSeatBlockType>()
        {
            QuickSeatBlockType.TournamentList,
            QuickSeatBlockType.WindfallList
        };
        private static QuickSeatBlockType TableList => QuickSeatBlockType.TableList;
        private static QuickSeatBlockType Direct => QuickSeatBlockType.DirectLink;

        public static bool IsWizardType(this QuickSeatBlockType quickSeatBlockType)
        {
            return Wizard.Contains(quickSeatBlockType);
        }

        public static bool IsListType(this QuickSeatBlockType quickSeatBlockType)
        {
            return List.Contains(quickSeatBlockType);
        }

        public static bool IsTableList(this QuickSeatBlockType quickSeatBlockType)
        {
            return quickSeatBlockType == TableList;
        }

        public static bool IsTournamentList(this QuickSeatBlockType quickSeatBlockType)
        {
            return TournamentList.Contains(quickSeatBlockType);
        }

        public static bool IsTableWizardType(this QuickSeatBlockType quickSeatBlockType)
        {
            return TableWizard.Contains(quickSeatBlockType);
        }

        public static bool IsTournamentWizardType(this QuickSeatBlockType quickSeatBlockType)
        {
            return quickSeatBlockType == TournamentWizard;
        }

        public static bool IsDirectLinkType(this QuickSeatBlockType quickSeatBlockType)
        {
            return quickSeatBlockType == Direct;
        }

        public static QuickSeatUiType GetQuickSeatUiType(QuickSeatBlockType quickSeatBlockType)
        {
            if (quickSeatBlockType.IsListType())
            {
                return QuickSeatUiType.GamesList;
            }

            if (quickSeatBlockType.IsWizardType())
            {
                return QuickSeatUiType.SeatingWizard;
            }

            if (quickSeatBlockType.IsDirectLinkType())
            {
                return QuickSeatUiType.DirectLink;
            }

            // Reached for any type outside the three groups. A new block type must join one of
            // them before GetQuickSeatUiTypes can handle a category that allows it.
            throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
        }

        public static IReadOnlyList<QuickSeatUiType> GetQuickSeatUiTypes(
            IReadOnlyList<QuickSeatBlockType> quickSeatBlockType)
        {
            // Example: PokerTablesWizard, RummyTablesSmartTile and TableList map to SeatingWizard,
            // SeatingWizard and GamesList, and Distinct reduces this to SeatingWizard and
            // GamesList.
            return quickSeatBlockType.Select(GetQuickSeatUiType).Distinct().ToList();
        }
    }
}
