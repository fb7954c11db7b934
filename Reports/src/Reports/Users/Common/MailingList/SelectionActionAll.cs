using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Ticks or clears every row of the mailing list's query, all its pages included; the server
    /// does it for the query, so no row needs to be highlighted.
    /// </summary>
    internal abstract class SelectionActionAll : ReportAction
    {
        protected enum KindAll
        {
            CheckAll,
            UncheckAll
        }

        private readonly KindAll kind;

        protected SelectionActionAll(KindAll kind)
        {
            this.kind = kind;
        }

        /// <summary>
        /// The same permission as the row selection actions.
        /// </summary>
        protected override string Permission
        {
            get { return "SM_APPLICATION_START"; }
        }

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
            new ChangeMailingListStateActionLogic(BLMailingListBase.Of(args.Controller), args.Controller.CurrentReportContext, args.Controller.CurrentServer)
                .Call(this.kind == KindAll.CheckAll);
        }
    }
}
