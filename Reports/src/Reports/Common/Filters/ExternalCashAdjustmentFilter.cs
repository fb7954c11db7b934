/*
 * Paged adjustment filter that adds a face selection to what BLBaseAdjustmentFilter provides.
 * InitFilter writes the selected face names into the TAdjustmentListFilter and then lets the base
 * fill the other fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[Serializable]
	[Paging()]
	[ClassVersion("1.0")]
	internal class ExternalCashAdjustmentFilter : BLBaseAdjustmentFilter
	{
		[FilterCategory()]
		[DisplayText("Face")]
		public FaceFilter Networks
		{
			get { return networks; }
			set { networks = value; }
		}

		private FaceFilter networks;

		// For serialization
		protected ExternalCashAdjustmentFilter()
		{
		}

		protected ExternalCashAdjustmentFilter(IServer server) : base(server)
		{
		}

	    protected ExternalCashAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
	        : base(si, ctx)
	    {
	    }
		
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TAdjustmentListFilter. Any other transport type makes it throw
			// InvalidCastException.
			var adjFilter = (TAdjustmentListFilter)baseFilter;
			adjFilter.faces = TLConverter.PrepareNetworkNamesArray(networks);

			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Wallets, Initiator and Amount are inherited from the base class, and Networks is placed
		/// right after Wallets.
		/// </summary>
		public override String[] GetOrderProperties()
		{
			return new string[]
                   {
                       nameof(ReportPeriodWithTime),
                       nameof(Wallets),
                       nameof(Networks),
                       nameof(Initiator),
                       nameof(Amount)
                   };
		}
	}
}
