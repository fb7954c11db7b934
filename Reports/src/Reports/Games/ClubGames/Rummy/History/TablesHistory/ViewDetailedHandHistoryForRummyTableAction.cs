/*
 * Opens detailed hand history for the selected rummy table. It is limited to the date period of
 * the report's current filter and loaded one page at a time.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    internal class ViewDetailedHandHistoryForRummyTableAction : BaseViewDetailedHandHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // Uses the link flag set when the row was built, so the action is enabled only for
            // tables with hands and an external wallet.
            return ((BLRummyTable)selectedObject).Hands.Showlink;
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Takes the current report's filter so the hand list covers the same date period the
            // table list was searched with.
            BLRummyTableFilter filter = (BLRummyTableFilter)controller.CurrentReportContext.CurrentFilter;
            ViewDetailedHandHistoryForRummyTableActionLogic actionLogic = new ViewDetailedHandHistoryForRummyTableActionLogic((BLRummyTable)selectedObject, filter.DatePeriod);
            actionLogic.Call();
        }
    }

    /// <summary>
    /// Supplies the base rummy hand-history logic with a hand query that is limited to one table
    /// and one date range.
    /// </summary>
    internal class ViewDetailedHandHistoryForRummyTableActionLogic : DetailedHandHistoryForRummyActionLogic
    {
        private readonly BLDateTimeRange dateRange;

        public ViewDetailedHandHistoryForRummyTableActionLogic(BLRummyTable pokerSession, BLDateTimeRange dateRangePeriod)
            : base(pokerSession.Guid, pokerSession.Name, pokerSession.Server)
        {
            dateRange = dateRangePeriod;
        }

        protected override void LoadHands()
        {
            // Paging comes from the viewer's pager, so each call fetches only the current page of
            // hands.
            var pager = bean.Pager;
            BLRummyHandFilter handFilter =
                             new BLRummyHandFilter(server)
                                 {
                                     TableId = tableId,
                                     DatePeriod = dateRange,
                                     FirstRecord = pager.FirstRecord,
                                     MaxCountRecord = pager.RecordsCountPerPage
                                 };

            // The request is asynchronous. Its results are read as BLHandName records and passed
            // to the base LoadHandsCompleted callback.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY, server, new object[] {handFilter.GetTransport()}, typeof(BLHandName), LoadHandsCompleted);
        }
    }
}
