/*
 * Restrict entry built on ChangePlayerStatusAction instead of the multi-player base; its caption,
 * permission name and ActionTypes.Restrict match RestrictPlayerAction exactly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    class RestrictPlayerForPlayerAction : ChangePlayerStatusAction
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
