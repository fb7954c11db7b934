/*
 * Carries the player GUIDs to filter payment means by and turns them into a
 * TPlayersPaymentMeansListFilter when the report asks for its transport. GetTransport reads Ids at
 * call time, so Ids must be set before the report runs.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.PaymentMeans
{
	/// <summary>
	/// Filter of the payment means of the explorer's player, sent as the playerGuids of a
	/// TPlayersPaymentMeansListFilter.
	/// </summary>
	[Serializable]
	[ClassVersion("1.0")]
	internal class BLPlayersPaymentMeansListFilter : BLReportBaseFilter, IGUIDListFilter
	{
		/// <summary>
		/// Not serialized, so a filter restored through the SerializationInfo constructor has no
		/// ids until Ids is set again.
		/// </summary>
		[NonSerialized]
		private BLGUIDList ids;

		protected BLPlayersPaymentMeansListFilter()
		{
		}

		protected BLPlayersPaymentMeansListFilter(IServer server)
			: base(server)
		{
		}

		protected BLPlayersPaymentMeansListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public BLGUIDList Ids
		{
			get { return ids; }
			set { ids = value; }
		}

		public override object GetTransport()
		{
			var filter = new TPlayersPaymentMeansListFilter { playerGuids = TLConverter.PrepareGUIDArray(ids) };
			// The base class's InitFilter runs on the built transport before it is returned.
			InitFilter(filter);
			return filter;
		}
	}
}
