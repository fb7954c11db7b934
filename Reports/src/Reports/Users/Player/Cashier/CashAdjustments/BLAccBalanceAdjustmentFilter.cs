/*
 * Describes a paged, serializable filter for player balance adjustments. It adds a Type selector,
 * backed by the balance-adjustment type dictionary, to the common adjustment filter. GetTransport
 * builds a TBalanceAdjustmentFilter, sets the selected type ids, then lets the base InitFilter
 * fill the shared fields such as period, wallets, networks, player and amount.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	[Serializable]
	[Paging]
	[ClassVersion("1.13")]
	internal class BLAccBalanceAdjustmentFilter : PlayerAdjustmentListFilter
	{
		/// <summary>
		/// The selector draws its choices from the balance-adjustment type dictionary. The report
		/// rows resolve their type against the same dictionary.
		/// </summary>
		[DictionarySelector("DYID_BALANCE_ADJUSTMENT_FILTER_TYPE", true)]
		private ListSelector type;

		[FilterCategory]
		[DisplayText("Type")]
		[Feature(new FeatureKeys[] { FeatureKeys.TOKENS })]
		public ListSelector Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		protected BLAccBalanceAdjustmentFilter(IServer server)
			: base(server)
		{
		}

		protected BLAccBalanceAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLAccBalanceAdjustmentFilter()
		{
		}

		public override object GetTransport()
		{
			// Converts the selected types to a GUID array. It is set before InitFilter so the base
			// adds its fields to the same transport object.
			TBalanceAdjustmentFilter baseFilter = new TBalanceAdjustmentFilter
			{
				type = TLConverter.PrepareGUIDArray(type)
			};
			// InitFilter's return value is ignored. The object it filled is returned directly.
			InitFilter(baseFilter);
			return baseFilter;
		}

		/// <summary>
		/// Lists the filter fields in display order. Type sits between Player and Initiator.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[7] { "ReportPeriodWithTime", "Wallets", "Networks", "Player", "Type", "Initiator", "Amount" };
		}
	}
}
