using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
	/// <summary>
	/// Loads one player's rummy sessions: the explorer's player, then the filter, in the order that
	/// getPlayerRummyTableHistory takes them.
	/// </summary>
	class PlayerRummyTablesList : BLViewListBase
	{
		protected override object[] GetLoadParameters()
		{
			return new object[] { ContextIdObjects.Cast<BLBaseGUID>().ToList().PrepareGUIDArray(), FilterLoad };
		}
	}
}
