/*
 * Base for lock and unlock actions on one selected bot row. The subclass's flag goes to
 * LockUnlockBotActionLogic, which decides whether the action is enabled and sends the change. Both
 * overrides cast the selection to BLBotsList.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal abstract class LockUnlockBotAction : SingleSelectionAction
	{
		protected LockUnlockBotAction(bool lockBot)
		{
			this.lockBot = lockBot;
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			return LockUnlockBotActionLogic.CheckState((BLBotsList) selectedObject, lockBot);
		}
		
		protected override void Execute(BLBase selectedObject)
		{
			new LockUnlockBotActionLogic((BLBotsList) selectedObject, lockBot).Call();
		}
		
		private readonly bool lockBot;
	}
}
