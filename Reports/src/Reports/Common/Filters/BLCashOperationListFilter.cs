using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Filter of a list of cash operations (cashouts, credit backs, charge backs); in an explorer,
	/// Ids holds the explorer's user.
	/// </summary>
	[Serializable]
	[Paging()]
	internal abstract class BLCashOperationListFilter : BLOperationListFilter, IGUIDListFilter
	{
		[NonSerialized]
		private BLGUIDList ids;

		// For serialization
		protected BLCashOperationListFilter()
		{
		}

		protected BLCashOperationListFilter(IServer server)
			: base(server)
		{
		}

		protected BLCashOperationListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public BLGUIDList Ids
		{
			get { return ids; }
			set { ids = value; }
		}

		/// <summary>
		/// A period transport also carries the ids of the users whose operations are asked for.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			if (baseFilter is TRepPeriodFilter period)
				period.idList = TLConverter.PrepareGUIDArray(ids);
			return base.InitFilter(baseFilter);
		}
	}
}
