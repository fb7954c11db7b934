using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	/// <summary>
	/// Filter of the affiliates' campaigns: the affiliates that own them and the campaign types.
	/// </summary>
	internal class BLCampaignFilter : BLReportBaseFilter, IGUIDListFilter
	{
		[DictionarySelector("DYID_WMASTER_CAMPAIGN_PROGRAMM", true)]
		private ListSelector campaignTypeSelector;

		public BLCampaignFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// The affiliates whose campaigns are asked for.
		/// </summary>
		public BLGUIDList Ids { get; set; } = new BLGUIDList();

		public BLGUIDList WebmasterIds
		{
			get => Ids;
			set => Ids = value;
		}

		public ListSelector CampaignTypeSelector => campaignTypeSelector;

		public override object GetTransport()
		{
			return new TCampaignFilter
			{
				campaignType = TLConverter.PrepareGUIDArray(campaignTypeSelector),
				webmasterId = TLConverter.PrepareGUIDArray(Ids)
			};
		}
	}
}
