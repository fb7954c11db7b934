/*
 * A filter for loading percent settings. It carries a GUID list and a flag that chooses default
 * percents, and GetTransport copies both into a TWMasterPercentFilter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class BLAffPercentsFilter : BLReportBaseFilter, IGUIDListFilter
	{
		private readonly BLGUIDList ids;

		private readonly bool defaultPercents;

		public BLGUIDList Ids
		{
			get
			{
				return ids;
			}
			set
			{
				// The setter swaps the contents of the existing list and keeps the same list
				// object, so any holder of the list passed to the constructor sees the new ids.
				ids.Clear();
				ids.Add(value);
			}
		}

		public BLAffPercentsFilter()
		{
		}

		public BLAffPercentsFilter(BLGUIDList ids, bool defaultPercents)
		{
			this.ids = ids;
			this.defaultPercents = defaultPercents;
		}

		public override string[] GetOrderProperties()
		{
			// An empty array: this filter offers no ordering properties.
			return new string[0];
		}

		public override object GetTransport()
		{
			return new TWMasterPercentFilter
			{
				defaultPercents = defaultPercents,
				ids = TLConverter.PrepareGUIDArray(ids)
			};
		}
	}
}
