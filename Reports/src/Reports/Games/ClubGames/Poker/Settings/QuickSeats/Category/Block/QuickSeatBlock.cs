/*
 * Defines the state every quick seat block shares. Id, block type and status are fixed at
 * construction, while Name stays settable but always checked, and each concrete block supplies its
 * own banner list.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block
{
    internal abstract class QuickSeatBlock : Entity
    {
        private string name;
        
        protected QuickSeatBlock(BLBaseGUID id, string name, QuickSeatBlockType quickSeatBlockType, QuickSeatBlockStatus status)
        {
            Id = id;
            Name = name;
            QuickSeatBlockType = quickSeatBlockType;
            Status = status;
        }

        public QuickSeatBlockType QuickSeatBlockType { get; }

        public string Name
        {
            get => name;
            set { 
                // Rejects empty and whitespace names as well as null. Because the constructor
                // assigns through this setter, no block can be built without a usable name.
                if(string.IsNullOrWhiteSpace(value)) throw new ArgumentNullException(nameof(Name));
                name = value;
            }
        }

        public QuickSeatBlockStatus Status { get; }
        
        public abstract IReadOnlyList<QuickSeatBanner> Banners { get; }
        public BLBaseGUID AccessRule { get; set; }
    }
}
