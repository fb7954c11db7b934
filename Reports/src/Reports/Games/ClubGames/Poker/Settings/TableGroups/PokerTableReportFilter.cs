/*
 * Filter for the poker table report that adds a game multi-selector and a grouped attribute
 * selector to the table group filter it extends. It converts the current selection into a
 * TPokerTableGroupFilter transport object. GetTransport fills the game names and attribute states
 * itself, then hands the object to InitFilter for the remaining fields. The serialization
 * constructor rebuilds this Serializable filter through the base class constructor that takes
 * SerializationInfo.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    [Serializable]
    [Paging]
    [ClassVersion("1.24")]
    internal class PokerTableReportFilter : PokerTableGroupReportFilter
    {
        private PokerChineseGamesMultiSelector gameType;

        /// <summary>
        /// The attribute limits this selector to four PokerTableAttributeGroup values: Gameplay,
        /// Seats, OfcFantasy and Other.
        /// </summary>
        [PokerTableGroupSelector(
            PokerTableAttributeGroup.Gameplay, 
            PokerTableAttributeGroup.Seats,
            PokerTableAttributeGroup.OfcFantasy,
            PokerTableAttributeGroup.Other)]
        private PokerTableGroupAttributesMultiSelector attributes;

        protected PokerTableReportFilter(IServer server) : base(server)
        {
        }

        protected PokerTableReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PokerTableReportFilter()
        {
        }
        
        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseGamesMultiSelector GameType
        {
            get => gameType;
            set => gameType = value;
        }
        
        [FilterCategory]
        [DisplayText("Attributes")]
        public PokerTableGroupAttributesMultiSelector Attributes
        {
            get => attributes;
            set => attributes = value;
        }

        public override object GetTransport()
        {
            // Both gameType and attributes must be set before this call, because both are
            // dereferenced here without a null check.
            TPokerTableGroupFilter filter = new TPokerTableGroupFilter
            {
                gameNames = gameType.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
                attributes = PrepareAttributeStates(attributes.States)
            };
            
            // InitFilter receives the same object after the game names and attribute states are
            // already set on it.
            InitFilter(filter);
            
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Filter properties by name, in the order they are laid out.
            return new[]
            {
                "DatePeriod",
                "Wallets",
                "GameType",
                "HighStakes",
                "TableName",
                "Attributes",
                "Tags",
                "JackpotName",
                "Activity",
            };
        }
    }
}
