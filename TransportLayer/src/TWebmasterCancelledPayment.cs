/*
 * Identifiable record of a cancelled amount for a webmaster, with an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWebmasterCancelledPayment : TIdentifiableTransportObject
	{
		public TMoney cancelledAmount;
		public DateTime? date;
		public TWebmaster webmaster;

		public TWebmasterCancelledPayment()
		{
		}
	}
}
