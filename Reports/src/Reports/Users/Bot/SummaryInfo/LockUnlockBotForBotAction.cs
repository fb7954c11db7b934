/*
 * Same shape as LockUnlockBotAction: the subclass's flag is passed to LockUnlockBotActionLogic for
 * both the enabled check and the status call. The selection is cast to BLBotsList, so it must be a
 * bot row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal abstract class LockUnlockBotForBotAction : SingleSelectionAction
	{
		protected LockUnlockBotForBotAction(bool lockBot)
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
