/*
 * Serializable, paged filter for the agent balance adjustment report. It adds an agent login mask
 * and a face selection to the base adjustment filter. InitFilter writes these two values onto the
 * transport it is given, then lets the base class fill its own fields and return the result. The
 * transport must therefore be a TAdjustmentListFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	[Serializable]
	[Paging]
	[ClassVersion("1.4")]
	class BLAgentBalanceAdjustmentFilter : BLBaseAdjustmentFilter
	{
		#region Fields

		private FaceFilter networks;

		private string agent;

		#endregion

		#region Constructors

		protected BLAgentBalanceAdjustmentFilter()
		{
		}

		protected BLAgentBalanceAdjustmentFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentBalanceAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#endregion

		#region Protected members

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// Throws InvalidCastException if the base class passes any other TBaseFilter subtype.
			TAdjustmentListFilter filter = (TAdjustmentListFilter)baseFilter;

			// The typed Agent text is sent as a login mask, not as an exact id, converted through
			// TLConverter.PrepareString.
			filter.userLoginMask = TLConverter.PrepareString(agent);
			filter.faces = TLConverter.PrepareNetworkNamesArray(networks);

			return base.InitFilter(baseFilter);
		}

		#endregion

		#region Properties

		[FilterCategory]
		[DisplayText("Agent")]
		[EditMaskString(EditMaskKeys.STRING_MASK)]
		public string Agent
		{
			get { return agent; }
			set { agent = value; }
		}

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Networks
		{
			get { return networks; }
			set { networks = value; }
		}

		#endregion

		#region Public members

		public override string[] GetOrderProperties()
		{
			// Mixes base-class property names (period, wallets, initiator, amount) with the two
			// declared here, to set the full display order.
			return new[] { "ReportPeriodWithTime", "Wallets", "Networks", "Agent", "Initiator", "Amount" };
		}

		#endregion
	}
}
