using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	/// <summary>
	/// Filter of the Player Explorer's root report: the players by id, sent as the id list itself
	/// as getPlayersSummary takes it.
	/// </summary>
	[Serializable]
	[NoPaging]
	[ClassVersion("1.0")]
	internal class BLPlayerSummaryInfoFilter : BLGUIDListFilter
	{
		protected BLPlayerSummaryInfoFilter()
		{
		}

		protected BLPlayerSummaryInfoFilter(IServer server)
			: base(server)
		{
		}

		protected BLPlayerSummaryInfoFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			return TLConverter.PrepareGUIDArray(Ids);
		}
	}
}
