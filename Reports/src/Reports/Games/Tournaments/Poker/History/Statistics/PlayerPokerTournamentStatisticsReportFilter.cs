using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics
{
	/// <summary>
	/// Poker tournament player statistics business logic filter
	/// </summary>
	[Serializable, ClassVersion("1.4"), Paging]
	internal class PlayerPokerTournamentStatisticsReportFilter : BasePokerTournamentStatisticsReportFilter, IGUIDListFilter
	{
		#region Category Filter

		/// <summary>
		/// Players IDs list
		/// </summary>
		[NonSerialized]
		private BLGUIDList playerIds;

		#endregion

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="server">Server object</param>
		protected PlayerPokerTournamentStatisticsReportFilter(IServer server) : base(server) { }

		/// <summary>
		/// Class constructor for serialization support 
		/// </summary>
		/// <param name="si">The <see cref="SerializationInfo"/> with data</param>
		/// <param name="ctx">The source for this deserialization</param>
		protected PlayerPokerTournamentStatisticsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

		#region Interface IGUIDListFilter

		/// <summary>
		/// Players IDs list
		/// </summary>
		public BLGUIDList Ids
		{
			// The backing field is not serialized, so after deserialization this returns null
			// until the player list is set again.
			get => playerIds;
			set => playerIds = value;
		}

		#endregion

		#region Interface IPartialProduce

		/// <summary>
		/// As value of Transport Layer category
		/// </summary>
		/// <returns>Value of Transport Layer category</returns>
		public override object GetTransport()
		{
			// The player list goes onto the transport object before InitFilter, so the base
			// initialization works on an object that already holds it.
			TPlayerPokerTournamentStatisticsFilter filter = new TPlayerPokerTournamentStatisticsFilter
			{
				players = TLConverter.PrepareGUIDArray(Ids)
			};

			// The object from InitFilter is returned, not the local reference, so any object the
			// base returns in its place is the one used.
			return InitFilter(filter);
		}

		/// <summary>
		/// Order properties available for sorting
		/// </summary>
		/// <returns>Order properties available for sorting</returns>
		public override string[] GetOrderProperties() => new[]
		{
			"StartDate",
			"EndDate",
			"TourneyTypes",
			"Games",
			"BuyInCost",
			"Wallets",
			"Seats",
			"TournamentAttributes",
			"HandAttributes",
			"Tags",

			"Tournaments",
			"Net",
			"Roi",
			"Hands",
			"Vpip",
			"Pfr",
			"ThreeBetPf",
			"AttSteal",
			"FoldSteal",
			"StealFromCo",
			"StealFromBtn",
			"SbFoldSteal",
			"BbFoldSteal",
			"BtnFold3Bet",
			"FoldPfAfterR",
			"Cbet",
			"RaiseFcBet",
			"Call3Bet",
			"Fold3Bet",
			"Fold4Bet",
			"Fold5Bet",
			"FoldPostF",
			"CallPostF",
			"RaisePostF",
			"TotalAf",
			"WentToSd",
			"WonAtSd"
		};

		#endregion

		#region Class constructors

		/// <summary>
		/// Class constructor
		/// </summary>
		protected PlayerPokerTournamentStatisticsReportFilter() { }

		#endregion
	}
}
