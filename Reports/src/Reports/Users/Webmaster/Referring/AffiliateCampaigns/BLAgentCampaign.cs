/*
 * Wraps a campaign transport object in read-only properties filled once in the constructor. The
 * start date stays nullable, the program type becomes a selector over the
 * DYID_WMASTER_CAMPAIGN_PROGRAMM types, and the affiliate is converted through TLConverter. The
 * caption is the name, so a campaign without a name has a null caption.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	/// <summary>
	/// A referring campaign: its name, link, revenue program and the affiliate that owns it.
	/// </summary>
	internal class BLAgentCampaign : BLReportBase
	{
		public BLAgentCampaign(TCampaign transport, IServer server) : base(transport, server)
		{
			Name = transport.name;
			Url = transport.url;
			StartDate = TLConverterBase.GetDateTimeNullable(transport.startDate);
			CampaignType = TLConverter.GetTypesSelector("DYID_WMASTER_CAMPAIGN_PROGRAMM", server, transport.type);
			Webmaster = TLConverter.GetWebmaster(transport.webMaster, server);
		}

		/// <summary>
		/// Leaves every property at its default; they have no setters, so nothing can fill them
		/// later.
		/// </summary>
		protected BLAgentCampaign()
		{
		}

		public string Name { get; }

		public string Url { get; }

		public DateTime? StartDate { get; }

		public TypesSelector CampaignType { get; }

		public BLWebmaster Webmaster { get; }

		public override string GetCaption()
		{
			return Name;
		}
	}
}
