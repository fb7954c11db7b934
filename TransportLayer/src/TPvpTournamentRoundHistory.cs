/*
 * Identifiable round record between a player and an opponent with both scores, match name and
 * length, frame number, tournament id, and optional start and end dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPvpTournamentRoundHistory : TIdentifiableTransportObject
	{
		public DateTime? endDate;
		public long frameNumber;
		public int matchLength;
		public string matchName;
		public TGamer opponent;
		public int opponentScore;
		public TGamer player;
		public int playerScore;
		public DateTime? startDate;
		public TGuid tournamentId;

		public TPvpTournamentRoundHistory()
		{
		}
	}
}
