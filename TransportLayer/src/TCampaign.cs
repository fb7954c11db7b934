/*
 * Identifiable data holder for a campaign: name, type, url, a TWebmaster reference and an optional
 * start date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TCampaign : TIdentifiableTransportObject
	{
		public string name;
		public DateTime? startDate;
		public TGuid type;
		public string url;
		public TWebmaster webMaster;

		public TCampaign()
		{
		}
	}
}
