using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Sends the mailing of the open mailing list report to the recipients its filter finds.
    /// </summary>
    internal abstract class SendMailingListAction : ReportAction
    {
        /// <summary>
        /// Enabled once the report has loaded rows.
        /// </summary>
        public override ActionState CheckActionState(ActionArgs args)
        {
            ActionState state = base.CheckActionState(args);
            if (state != ActionState.Enabled)
                return state;
            return BLMailingListBase.Of(args.Controller)?.Count > 0 ? ActionState.Enabled : ActionState.Disabled;
        }

        protected override void Execute(ActionArgs args)
        {
            BLMailingListBase.Of(args.Controller).Send((BLMailingBaseFilter)args.Controller.CurrentReportContext.CurrentFilter,
                args.Controller.CurrentServer);
        }
    }
}
