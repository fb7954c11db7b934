/*
 * Filter for the boost pool report, extending the table group filter with a boost-games selector
 * and an attribute selector. GetTransport packs the chosen game names and attribute states into a
 * TPokerTableGroupFilter, which InitFilter then completes. The game names are narrowed to the
 * selected wallets. GetOrderProperties sets the order of the filter fields.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools
{
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class PokerBoostPoolsReportFilter : PokerTableGroupReportFilter
    {
        /// <summary>
        /// Backing field for GameType. It holds the boost game selection for the serializable
        /// filter.
        /// </summary>
        private PokerBoostGamesMultiSelector gameType;

        /// <summary>
        /// The attribute selector offers the Seats, Gameplay and Other groups. The Private
        /// attribute is removed from it, and unlike the table history filter there is no OfcFantasy
        /// group.
        /// </summary>
        [PokerTableGroupSelector(PokerTableAttributeGroup.Seats, PokerTableAttributeGroup.Gameplay, PokerTableAttributeGroup.Other)]
        [ExcludePokerTableGroupSelector(PokerTableAttribute.Private)]
        private PokerTableGroupAttributesMultiSelector attributes;

        [FilterCategory]
        [DisplayText("Game")]
        public PokerBoostGamesMultiSelector GameType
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
        
        protected PokerBoostPoolsReportFilter(IServer server)
            : base(server)
        {
        }

        protected PokerBoostPoolsReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected PokerBoostPoolsReportFilter()
        {
        }

        /// <summary>
        /// Game names are limited to the ids of the wallets currently selected. The attribute
        /// states come from the selector's States.
        /// </summary>
        public override object GetTransport()
        {
            TPokerTableGroupFilter poker = new TPokerTableGroupFilter
            {
                gameNames = GameType.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
                attributes = TLConverter.PrepareAttributeStates(Attributes.States)
            };

            InitFilter(poker);
            
            return poker;
        }

        /// <summary>
        /// Activity closes the list. Hand, Nickname, PlayerLogin and Status, used by the table
        /// history filter, are absent here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(DatePeriod),
                nameof(Wallets),
                nameof(GameType),
                nameof(HighStakes),
                nameof(TableName),
                nameof(Attributes),
                nameof(Tags),
                nameof(JackpotName),
                nameof(Activity),
            };
        }
    }
}
