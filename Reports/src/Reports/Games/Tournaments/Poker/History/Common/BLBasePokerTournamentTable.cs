/*
 * Holds the common read-only columns of a poker tournament table report row, filled once from a
 * TPokerTournamentTable transport. These are the start and end dates, hand count, table name,
 * tournament caption, GUID and tourney type. The constructor converts dates and GUIDs through
 * TLConverterBase. It reads the nested tournament object for caption, GUID and type.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
	#region Abstract BLBasePokerTournamentTable

	internal abstract class BLBasePokerTournamentTable : global::Com.Torsatra.ServiceManager.Reports.Base.BLReportBase
	{

		[global::Com.Torsatra.ServiceManager.BaseUI.CommonCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Start date")]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayFormatStringAttribute("G")]
		public global::System.DateTime StartDate { get; }
		[global::Com.Torsatra.ServiceManager.BaseUI.CommonCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("End date")]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayFormatStringAttribute("G")]
		public global::System.DateTime FinishDate { get; }
		[global::Com.Torsatra.ServiceManager.BaseUI.CommonCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Hands")]
		[global::Com.Torsatra.ServiceManager.BaseUI.ShowLinkButtonAttribute("HANDS_LINK")]
		[global::Com.Torsatra.ServiceManager.BaseUI.SummaryAttribute(global::Com.Torsatra.ServiceManager.BaseUI.SummaryType.SUM)]
		public global::Com.Torsatra.ServiceManager.BaseUI.NumericLinkValue Hands { get; }

		[global::Com.Torsatra.ServiceManager.BaseUI.CommonCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Table name")]
		public string TableName { get; }
		public global::Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID TournamentId { get; }
		public string Caption { get; }
		public BLBaseGUID TourneyType { get; }

		/// <summary>
		/// The constructor dereferences transport.tournament without a null check. A transport
		/// without a tournament throws NullReferenceException here.
		/// </summary>
		protected BLBasePokerTournamentTable(TPokerTournamentTable transport, global::Com.Torsatra.ServiceManager.BizLogic.IServer server) : base(transport, server)
		{
			FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
			StartDate = TLConverterBase.GetDateTime(transport.startDate);
			var tournament = transport.tournament;
			Caption = tournament.caption;
			var hands = transport.hands;
			// The second argument turns on the link only when the count is nonzero. For example, 0
			// hands shows as plain 0 with no clickable HANDS_LINK, while 12 hands is clickable.
			// The SUM summary attribute adds these counts across rows.
			Hands = new NumericLinkValue(hands, hands != 0);
			TournamentId = TLConverterBase.GetBaseGUID(tournament.guid);
			TableName = transport.name;
			TourneyType = TLConverterBase.GetBaseGUID(transport.tournament.tourneyType);
		}
		/// <summary>
		/// The parameterless constructor leaves every property at its default.
		/// </summary>
		protected BLBasePokerTournamentTable() : base()
		{
		}
	}
	#endregion
}
