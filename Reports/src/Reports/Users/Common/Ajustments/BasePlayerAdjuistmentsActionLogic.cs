/*
 * Opens an adjustment window: Call asks the subclass for a view model through CreateViewModel,
 * passes it to a new AdjustmentWindow and shows it. The player subclass keeps its target players
 * as a read-only list.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
	internal abstract class BaseAdjustmentActionLogic
	{
		protected readonly IServer server;

		protected BaseAdjustmentActionLogic(IServer server)
		{
			this.server = server;
		}

		protected abstract BaseAdjustmentViewModel CreateViewModel();

		public void Call()
		{
			AdjustmentWindow adjustments = new AdjustmentWindow(CreateViewModel());
			adjustments.Show();
		}
	}
	
	internal abstract class BasePlayerAdjustmentActionLogic : BaseAdjustmentActionLogic
	{
		protected readonly IReadOnlyList<BLPlayer> players;

		protected BasePlayerAdjustmentActionLogic(BLPlayer player, IServer server)
			: base(server)
		{
			// A single player is wrapped in a one-element list so subclasses handle one or many
			// players the same way.
			this.players = new List<BLPlayer>() { player };
		}

		protected BasePlayerAdjustmentActionLogic(IReadOnlyList<BLPlayer> players, IServer server)
			: base(server)
		{
			this.players = players;
		}
	}
}
