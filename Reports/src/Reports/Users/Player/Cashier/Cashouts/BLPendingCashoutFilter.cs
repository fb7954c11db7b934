/*
 * Describes the filter for pending cashouts. It keeps all of BLCashoutFilter's fields and
 * transport building, but shows only the period, wallets and cashout id in its field list.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Runtime.Serialization;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class BLPendingCashoutFilter : BLCashoutFilter
	{
		protected BLPendingCashoutFilter(IServer server)
			: base(server)
		{
		}

		protected BLPendingCashoutFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPendingCashoutFilter()
		{
		}

		/// <summary>
		/// Status is left out of the displayed fields. The inherited status value is still copied
		/// into the transport by InitFilter.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[3] { "ReportPeriodWithTime", "Wallets", "CashoutId" };
		}
	}
}
