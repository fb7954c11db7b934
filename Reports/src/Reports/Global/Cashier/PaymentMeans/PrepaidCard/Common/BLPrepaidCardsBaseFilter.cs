/*
 * Supplies edit-mask validity data for the prepaid card number and series fields from the server's
 * cached prepaid card configuration, and hands every other mask key to the base multi-cash-token
 * wallet filter. The three constructors only forward to the base class, including the
 * serialization constructor.
 */
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common
{
	abstract class BLPrepaidCardsBaseFilter : BLMultiCashTokensWalletFilter
	{
		protected BLPrepaidCardsBaseFilter()
			:base()
		{
		}

		protected BLPrepaidCardsBaseFilter(IServer server)
			:base (server)
		{
		}

		protected BLPrepaidCardsBaseFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override ValidityData GetValidityData(EditMaskKeys key)
		{
			// The configuration is fetched from the session cache on every call, before the key is
			// checked, so keys handled by the base class also perform this lookup.
			BLPrepaidCardsConfig cardsConfig = SessionDataCache.Instance[Server].PrepaidCardsConfig; 
			switch (key)
			{
				case EditMaskKeys.PREPAID_CARD_NUMBER_MASK:
				{
					return cardsConfig.CardsMaskData;
				}			
				case EditMaskKeys.PREPAID_CARD_SERIES_NUMBER_MASK:
				{
					return cardsConfig.SeriesMaskData;
				}
			}
			return base.GetValidityData(key);
		}
	}
}
