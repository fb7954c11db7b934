/*
 * Lock entry for the multi-player status action: overrides the caption, permission name and action
 * type that ChangeMultiPlayerStatusAction declares, choosing ActionTypes.Lock.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    class LockPlayerAction : ChangeMultiPlayerStatusAction
    {
        public override string GetCaption()
        {
            return "Lock";
        }

        protected override string Permission
        {
            get { return "Lock player"; }
        }

        protected override ChangePlayerStatusBean.ActionTypes ActionType
        {
            get { return ChangePlayerStatusBean.ActionTypes.Lock; }
        }
    }
}
