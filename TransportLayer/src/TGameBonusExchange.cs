/*
 * Identifiable record of a game bonus operation: amount, comment, optional date, bonus id,
 * operation type, initiator and player.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGameBonusExchange : TIdentifiableTransportObject
	{
		public TMoney amount;
		public string comment;
		public DateTime? date;
		public TGuid gameBonusId;
		public TInitiator initiator;
		public TGuid operationType;
		public TPlayer player;

		public TGameBonusExchange()
		{
		}
	}
}
