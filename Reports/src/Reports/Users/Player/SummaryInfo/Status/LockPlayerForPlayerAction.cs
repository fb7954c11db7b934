/*
 * Lock entry built on ChangePlayerStatusAction instead of the multi-player base; its caption,
 * permission name and ActionTypes.Lock match LockPlayerAction exactly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    class LockPlayerForPlayerAction : ChangePlayerStatusAction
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
