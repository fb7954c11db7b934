/*
 * Represents one hand played by a bot as a report row, with all values read from a TBotHand
 * transport in the constructor. Money amounts go through TLConverter.GetMoney and dates through
 * GetDateTime, and the same transport also builds HistoryHand. The strategy is wrapped once in a
 * BLUniSimulatorStrategy, which both the Strategy link and StrategyType read. Property attributes
 * supply the display categories, labels and masks, and GetOrderProperties fixes the order of the
 * shown columns.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [ClassVersion("1.2")]
    internal class BLBotPokerHand : BLReportBase
    {
        /// <summary>
        /// Built once from transport.strategy and shared by Strategy and StrategyType, so both
        /// always describe the same strategy object.
        /// </summary>
        private readonly BLUniSimulatorStrategy strategy;

        protected BLBotPokerHand( TBotHand transport, IServer server ):
            base( transport, server )
        {
            HistoryHand = new PokerHand(transport, server);

            strategy = new BLUniSimulatorStrategy( transport.strategy, server );
            BotBet = TLConverter.GetMoney( transport.botBet );
            BotRake = TLConverter.GetMoney( transport.botRake );
            BotWin = TLConverter.GetMoney( transport.botWin );
            EndDate = transport.finishDate.GetDateTime();
            HandNumber = transport.handNumber;
            NumberOfPlayers = transport.numberOfPlayers;
            Pot =TLConverter.GetMoney(  transport.pot );
            StartDate = transport.startDate.GetDateTime();
            TableName = transport.tableName;
            AlgorithmName = transport.algorithmName;
            IsTableSettingActive = transport.tableSettingActive;
        }

        [CommonCategory]
        [DisplayText( "Strategy" )]
        [ShowLinkButton]
        public StrategyExplorerLink Strategy
        {
            // Returns a new StrategyExplorerLink on every read, so two reads never yield the same
            // instance.
            get { return new StrategyExplorerLink( strategy ); }
        }

        [CommonCategory]
        [DisplayText( "Strategy type" )]
        public TypesSelector StrategyType
        {
            get { return strategy.StrategyType; }
        }

        [CommonCategory]
        [DisplayText( "Bet" )]
        [EditMaskString( MaskBetRange )]
        public Money BotBet
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Rake" )]
        [EditMaskString( MaskBetRange )]
        public Money BotRake
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Win" )]
        [EditMaskString( MaskBetRange )]
        public Money BotWin
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Number of players" )]
        public int NumberOfPlayers
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Algorithm name" )]
        public string AlgorithmName
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Finish date" )]
        [DisplayFormatString( "G" )]
        public DateTime EndDate
        {
            get; private set;
        }

        /// <summary>
        /// Get-only and assigned only in the constructor. It has no display attributes and is not
        /// in GetOrderProperties.
        /// </summary>
        public HistoryHand HistoryHand { get; }

        [CommonCategory]
        [DisplayText( "Hand number" )]
        [DisplayFormatString("#########")]
        public long HandNumber
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Pot" )]
        [EditMaskString( MaskBetRange )]
        public Money Pot
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Start date" )]
        [DisplayFormatString( "G" )]
        public DateTime StartDate
        {
            get; private set;
        }

        [CommonCategory]
        [DisplayText( "Table name" )]
        public string TableName
        {
            get; private set;
        }
		/// <summary>
		/// Copied from transport.tableSettingActive. Like HistoryHand, it carries no display
		/// attributes and is left out of GetOrderProperties.
		/// </summary>
		public bool IsTableSettingActive { get; }

		public override string GetCaption()
		{
			// The caption embeds the hand number; for example, HandNumber 1234 gives "Hand #
			// 1234".
			return string.Format( "Hand # {0}", HandNumber );
		}

		public override string[] GetOrderProperties()
		{
			// Visible properties in display order: strategy details first, then table and hand,
			// then bot amounts and pot, and the dates last.
			return new[] { "Strategy", "StrategyType", "AlgorithmName", "TableName", "HandNumber", "NumberOfPlayers", "BotBet", "BotWin", "BotRake", "Pot", "StartDate", "EndDate" };
		}
    }
}
