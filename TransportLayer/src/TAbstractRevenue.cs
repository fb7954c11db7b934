/*
 * Plain data holder on TIdentifiableTransportObject with an initiator, a link status, three money
 * amounts and two nullable dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TAbstractRevenue : TIdentifiableTransportObject
	{
		public TUser initiator;
		public TGuid linkStatus;
		public TMoney paidReferredRevenue;
		public DateTime? referringDate;
		public DateTime? regDate;
		public TMoney revenue;
		public TMoney unpaidReferredRevenue;

		public TAbstractRevenue()
		{
		}
	}
}
