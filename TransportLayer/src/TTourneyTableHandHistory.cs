/*
 * Identifiable record of one hand at a tournament table: hand number, level, blinds, ante and pot
 * in chips, player count, chips ratio, money type, tournament id and type, name, and optional
 * start and end dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTourneyTableHandHistory : TIdentifiableTransportObject
	{
		public TChips ante;
		public TChips bigBlind;
		public DateTime? endDate;
		public long handNumber;
		public long level;
		public TGuid moneyType;
		public string name;
		public int playersCount;
		public TChips pot;
		public TChips smallBlind;
		public DateTime? startDate;
		public int tournamentChipsRatio;
		public TGuid tournamentId;
		public TGuid tourneyType;

		public TTourneyTableHandHistory()
		{
		}
	}
}
