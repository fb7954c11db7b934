/*
 * A pageable, serializable filter for affiliate access rules. It overrides AccessAreas with its
 * own field, which the attribute fills from the SYNTH_AFFILIATE_ACCESS_AREA dictionary selector.
 * All three constructors forward to the base filter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access
{
	[ClassVersion("1.0")]
	[Paging]
	[Serializable]
	internal class BLAffiliateAccessRulesFilter : BLAccessRulesFilter
	{
		[DictionarySelector("SYNTH_AFFILIATE_ACCESS_AREA", true)]
		private ListSelector accessAreas;

		public override ListSelector AccessAreas
		{
			get
			{
				return accessAreas;
			}
			set
			{
				accessAreas = value;
			}
		}

		protected BLAffiliateAccessRulesFilter()
		{
		}

		protected BLAffiliateAccessRulesFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Used during deserialization; it forwards the stored data to the base filter.
		/// </summary>
		protected BLAffiliateAccessRulesFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
