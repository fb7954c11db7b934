/*
 * Unlock entry built on ChangePlayerStatusAction instead of the multi-player base; its caption,
 * permission name and ActionTypes.Unlock match UnlockPlayerAction exactly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    class UnlockPlayerForPlayerAction : ChangePlayerStatusAction
    {
        public override string GetCaption()
        {
            return "Unlock";
        }

        protected override string Permission
        {
            get { return "Unlock player"; }
        }

        protected override ChangePlayerStatusBean.ActionTypes ActionType
        {
            get { return ChangePlayerStatusBean.ActionTypes.Unlock; }
        }
    }

}
