/*
 * Identifiable exchange record with source and target amounts, exchange type, initiator, user,
 * details and an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWalletExchange : TIdentifiableTransportObject
	{
		public DateTime? date;
		public string details;
		public TGuid exchangeType;
		public TInitiator initiator;
		public TMoney sourceAmount;
		public TMoney targetAmount;
		public TUser user;

		public TWalletExchange()
		{
		}
	}
}
