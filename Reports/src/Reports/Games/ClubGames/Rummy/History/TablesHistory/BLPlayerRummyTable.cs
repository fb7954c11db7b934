using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
	/// <summary>
	/// One player's session at a rummy table; its own id is the game session's.
	/// </summary>
	[Serializable]
	internal class BLPlayerRummyTable : BLRummyTable
	{
		protected BLPlayerRummyTable(TPlayerRummyTable info, IServer server) : base(info, server)
		{
			TableId = TLConverterBase.GetBaseGUID(info.tableId);
			HasCaptcha = info.captcha != null;
		}

		public BLBaseGUID TableId { get; }

		public bool HasCaptcha { get; }
	}
}
