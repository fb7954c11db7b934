/*
 * Adds the initiator login mask and the amount range to an operation list filter and writes them
 * into a TAdjustmentListFilter. GetTransport creates that transport object, and InitFilter fills
 * it before handing it to the base for the fields the base owns.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Filter of a list of balance adjustments: the period, the wallets, the initiator's login and
	/// the amount.
	/// </summary>
	[Serializable]
	[Paging()]
	internal abstract class BLBaseAdjustmentFilter : BLOperationListFilter
	{
		private string initiator;
		private BLDecimalRange amount;

		// For serialization
		protected BLBaseAdjustmentFilter()
		{
		}

		protected BLBaseAdjustmentFilter(IServer server)
			: base(server)
		{
		}

		protected BLBaseAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.LoginString)]
		public string Initiator
		{
			get { return initiator; }
			set { initiator = value; }
		}

		[FilterCategory]
		[DisplayText("Amount")]
		[EditMaskString(EditMaskKeys.MoneyMask)]
		public BLDecimalRange Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		/// <summary>
		/// The filled object is returned, not the value that the base InitFilter returns.
		/// </summary>
		public override object GetTransport()
		{
			var filter = new TAdjustmentListFilter();
			InitFilter(filter);
			return filter;
		}

		/// <summary>
		/// The cast requires a TAdjustmentListFilter or a subtype, so an override that passes
		/// another transport type gets an InvalidCastException.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var filter = (TAdjustmentListFilter)baseFilter;
			filter.initiatorLoginMask = TLConverter.PrepareString(initiator);
			filter.amount = TLConverter.PrepareDecimalRange(amount);
			return base.InitFilter(baseFilter);
		}
	}
}
