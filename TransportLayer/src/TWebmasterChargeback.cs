/*
 * Identifiable chargeback linking a webmaster and a player with an amount and an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWebmasterChargeback : TIdentifiableTransportObject
	{
		public TMoney amount;
		public DateTime? date;
		public TPlayer player;
		public TWebmaster webmaster;

		public TWebmasterChargeback()
		{
		}
	}
}
