/*
 * Wraps one promo usage transport record and adds a PromoType selector read from the
 * DYID_PROMO_TYPE dictionary. The Guid that the promo formatter reads comes from the
 * BLBaseSMObject base.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class BLPromoUsageGuidAndType : BLBaseSMObject
	{
		public BLPromoUsageGuidAndType(TPromoUsageGuidAndType transport, IServer server) : base(transport, server)
		{
			this.PromoType = TLConverter.GetTypesSelector("DYID_PROMO_TYPE", server, transport.promoType);
		}

		public TypesSelector PromoType { get; }
	}
}
