/*
 * Unlock entry for the multi-player status action: overrides the caption, permission name and
 * action type that ChangeMultiPlayerStatusAction declares, choosing ActionTypes.Unlock.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    class UnlockPlayerAction : ChangeMultiPlayerStatusAction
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
