/*
 * Represents a quick seat category as an entity whose id comes from its configuration and which
 * owns a private, replaceable list of blocks. The constructor and SetQuickSeatBlocks fill the list
 * through the same path, so both reject a null list.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    internal class QuickSeatCategory : Entity
    {
        private readonly List<QuickSeatBlock> quickSeatBlocks;

        public QuickSeatCategory(QuickSeatCategoryConfig quickSeatCategoryConfig, IReadOnlyList<QuickSeatBlock> quickSeatBlocks)
        {
            if (quickSeatCategoryConfig == null)
            {
                throw new ArgumentNullException(nameof(quickSeatCategoryConfig));
            }

            Id = quickSeatCategoryConfig.Guid;
            // The list must exist before SetQuickSeatBlocks runs, since that method clears and
            // refills it.
            this.quickSeatBlocks = new List<QuickSeatBlock>();
            SetQuickSeatBlocks(quickSeatBlocks);
        }

        /// <summary>
        /// AsReadOnly wraps the live list rather than copying it, so a later SetQuickSeatBlocks
        /// shows through any wrapper handed out earlier.
        /// </summary>
        public IReadOnlyList<QuickSeatBlock> QuickSeatBlocks => quickSeatBlocks.AsReadOnly();

        public void SetQuickSeatBlocks(IReadOnlyList<QuickSeatBlock> quickSeatBlocks)
        {
            if (quickSeatBlocks == null)
            {
                throw new ArgumentNullException(nameof(quickSeatBlocks));
            }
            // Clearing first makes this a full replacement. For example, setting two blocks and
            // then three leaves three, not five.
            this.quickSeatBlocks.Clear();
            this.quickSeatBlocks.AddRange(quickSeatBlocks);
        }
    }
}
