/*
 * Rummy versions of the poker Sit'n'Go and scheduled tournament settings types and of their
 * filters, declared in two namespaces in one file. Each class reuses its poker base class and
 * passes the poker tournament settings transport and the server straight to it. The only overrides
 * are the list of property names and, for the two settings types, the caption text. The filter
 * types also pass serialization data through to their base.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents;

using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;


using Com.Torsatra.ServiceManager.BizLogic;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go
{
	[ClassVersion("1.7")]
	internal class BLRummySitNGo : BLSitNGo
	{
		/// <summary>
		/// Rummy Sit'n'Go settings reuse the poker tournament settings transport, and this
		/// constructor reads no Rummy-specific data.
		/// </summary>
		protected BLRummySitNGo(TPokerTournamentSettings transport, IServer server) : base(transport, server)
        {
		}
		public override string[] GetOrderProperties()
		{
			// A new array is built on each call, so a caller that changes it does not affect later
			// calls.
			return new string[]
			{
				"SiNGoSettingId",
				"Name",
				"SeriesName",
				"CurrencyCode",
				"Game",
				"LevelLength",
				"Seats",
				"BuyInCostDetails",
				"PayoutTableName",
				"MinPlayers",
				"ChipsPerPlayer",
				"AccessRuleName",
				"Played",
				"Status"
			};
		}
		public override string GetCaption()
		{
			return "Rummy Sit'n'Go";
		}
		protected BLRummySitNGo()
		{
		}
	}
	[Serializable, Paging, ClassVersion("1.7")]
	internal class BLRummySitNGoFilter : BLSitNGoFilter
	{
		protected BLRummySitNGoFilter(IServer server) : base(server)
		{
		}
        /// <summary>
        /// This constructor lets the [Serializable] filter be rebuilt from serialized data. The
        /// class adds no fields, so the base restores all state.
        /// </summary>
        protected BLRummySitNGoFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }
        public override string[] GetOrderProperties()
        {
            // Unlike the tournament filter list, this list has no KnockoutBounty or ScheduleType
            // entries.
            return new string[] { "Caption", "Wallets", "GameType", "BuyInCost", "BuyInPrizeFee", "BuyInFee", "Status" };
        }
        protected BLRummySitNGoFilter()
        {
        }
    }
    }
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments
{
	[ClassVersion("1.7")]
	internal class BLRummyTournament : BLTournament
	{
		protected BLRummyTournament(TPokerTournamentSettings obj, IServer server) : base(obj, server)
		{
		}
		public override string[] GetOrderProperties()
		{
			// Compared with the Sit'n'Go list, this list uses TournamentSettingId as its id, adds
			// GuaranteedPrize, MaxPlayers and ScheduleDetailedText, and drops AccessRuleName.
			return new string[]
			{
				"TournamentSettingId",
				"Name",
				"SeriesName",
				"CurrencyCode",
				"Game",
				"BuyInCostDetails",
				"GuaranteedPrize",
				"MinPlayers",
				"MaxPlayers",
				"PayoutTableName",
				"LevelLength",
                 "Seats",
                "ChipsPerPlayer",
				"ScheduleDetailedText",
				"Played",
				"Status"
			};
		}
		public override string GetCaption()
		{
			return "Rummy Tournaments";
		}
		protected BLRummyTournament()
		{
		}
	}
	[Serializable, Paging, ClassVersion("1.7")]
	internal class BLRummyTournamentFilter : BLTournamentsFilter
	{
		protected BLRummyTournamentFilter(IServer server) : base(server)
		{
		}
        /// <summary>
        /// As with the Sit'n'Go filter, all serialized state is handled by the base constructor.
        /// </summary>
        protected BLRummyTournamentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }
        public override string[] GetOrderProperties()
        {
            return new string[] { "Caption", "Wallets", "GameType", "BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty", "ScheduleType", "Status" };
        }
        protected BLRummyTournamentFilter()
        {
        }
    }
}
