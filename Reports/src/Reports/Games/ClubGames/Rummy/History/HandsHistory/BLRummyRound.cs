/*
 * Represents one round of a rummy hand. It holds the round number, the start and end times
 * converted by TLConverterBase.GetDateTime, the round result text, and one BLRummyPlayerRound per
 * transport player, kept in order.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyRound
	{
		private readonly int number;
		private readonly DateTime startDate;
		private readonly DateTime endDate;
		private readonly string roundResult;
		private readonly List<BLRummyPlayerRound> players;

		public BLRummyRound(TRummyRound transport)
		{
			number = transport.number;
			// Dates are kept here as DateTime values, whereas BLRummyHandShort turns them into
			// strings when it is built.
			startDate = TLConverterBase.GetDateTime(transport.startDate);
			endDate = TLConverterBase.GetDateTime(transport.endDate);
			roundResult = transport.roundResult; 
			players = new List<BLRummyPlayerRound>();
			foreach (var tPlayer in transport.players)
			{
				players.Add(new BLRummyPlayerRound(tPlayer));
			}
		}

		public int Number
		{
			get { return number; }
		}

		public DateTime StartDate
		{
			get { return startDate; }
		}

		public DateTime EndDate
		{
			get { return endDate; }
		}

		public string RoundResult { get { return roundResult; } }

		/// <summary>
		/// Returns the underlying list, not a copy.
		/// </summary>
		public IList<BLRummyPlayerRound> Players { get { return players; } }
	}
}
