/*
 * Flattens one tournament table hand-history transport into display values: start and end dates as
 * text, the hand number, and a level line built from LEVEL_FORMAT.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyHandShort
	{
		private readonly String startDate;
		private readonly String endDate;
		private readonly long number;
		private readonly String level;

		private const string LEVEL_FORMAT = "Level {0}: Ante {1}, {2} chips for 1 point";

		protected BLRummyHandShort(TTourneyTableHandHistory transport, IServer server)
		{
			startDate = TLConverterBase.GetDateTime(transport.startDate).ToString();
			endDate = TLConverterBase.GetDateTime(transport.endDate).ToString();
			number = transport.handNumber;
			// For example, level 3, ante 10 and ratio 50 give "Level 3: Ante 10, 50 chips for 1
			// point".
			level = string.Format(LEVEL_FORMAT, transport.level, transport.ante, transport.tournamentChipsRatio);
		}

		public String StartDate { get { return startDate; } }
		public String EndDate { get { return endDate; } }
		public long Number { get { return number; } }
		public String Level { get { return level; } }
	}
}
