/*
 * Describes a paged, serializable filter for a player's cashouts. It adds a cashout id, an
 * initiator mask and a status selector, backed by the cashout request operation type dictionary,
 * to the cash operation list filter. GetTransport creates a TCashoutFilter and hands it to
 * InitFilter. The override sets these three fields and then passes the same object to the base for
 * the shared fields. Any subclass calling InitFilter must therefore supply a TCashoutFilter, or
 * the cast fails.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
	[Serializable]
	[Paging]
	[ClassVersion("1.2")]
	internal class BLCashoutFilter : BLCashOperationListFilter
	{
		/// <summary>
		/// Marked NonSerialized, so the cashout id is excluded from field-based serialization of
		/// the filter, unlike the initiator mask and status.
		/// </summary>
		[NonSerialized]
		private string cashoutId;

		private string initiatorMask;

		/// <summary>
		/// Status choices come from the cashout request operation type dictionary.
		/// </summary>
		[DictionarySelector("DYID_CASHOUT_REQUEST_OPERATION_TYPE", true)]
		private ListSelector status;

		[FilterCategory]
		[DisplayText("Cashout ID")]
		[EditMaskString(EditMaskKeys.RegExBinary)]
		public string CashoutId
		{
			get
			{
				return cashoutId;
			}
			set
			{
				cashoutId = value;
			}
		}

		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.XmlString)]
		[InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate, InitiatorType.RemoteSystem)]
		public string InitiatorMask
		{
			get
			{
				return initiatorMask;
			}
			set
			{
				initiatorMask = value;
			}
		}

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		protected BLCashoutFilter(IServer server)
			: base(server)
		{
		}

		protected BLCashoutFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLCashoutFilter()
		{
		}

		public override object GetTransport()
		{
			TCashoutFilter baseFilter = new TCashoutFilter();
			InitFilter(baseFilter);
			return baseFilter;
		}

		/// <summary>
		/// Sets the cashout-specific fields first, then lets the base fill the period, wallets and
		/// other shared fields on the same object.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException if a filter other than TCashoutFilter is
			// passed.
			TCashoutFilter tCashoutFilter = (TCashoutFilter)baseFilter;
			tCashoutFilter.cashoutIds = TLConverter.PrepareGUIDArray(cashoutId);
			tCashoutFilter.initiatorMask = TLConverter.PrepareString(initiatorMask);
			tCashoutFilter.status = TLConverter.PrepareGUIDArray(status);
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Lists the visible filter fields in order. InitiatorMask is not listed here.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[4] { "ReportPeriodWithTime", "Wallets", "CashoutId", "Status" };
		}
	}
}
