/*
 * Restrict entry for the multi-player status action: overrides the caption, permission name and
 * action type that ChangeMultiPlayerStatusAction declares, choosing ActionTypes.Restrict.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    class RestrictPlayerAction : ChangeMultiPlayerStatusAction
    {
        public override string GetCaption()
        {
            return "Restrict";
        }

        protected override string Permission
        {
            get { return "Restrict player"; }
        }

        protected override ChangePlayerStatusBean.ActionTypes ActionType
        {
            get { return ChangePlayerStatusBean.ActionTypes.Restrict; }
        }
    }
}
