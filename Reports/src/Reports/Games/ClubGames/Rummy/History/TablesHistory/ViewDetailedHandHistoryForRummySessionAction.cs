/*
 * Shows detailed hand history for one player's rummy session. Execute casts the selected object to
 * BLPlayerRummyTable and passes it to a logic object, whose Call drives the loading. The logic
 * class overrides two loading steps. LoadHands requests one page of hands for the table and game
 * session. LoadWinners requests history and winners for the hand ids already in hands, so hands
 * must be filled before it runs. Both requests are asynchronous, and their results go to
 * completion handlers inherited from the base class.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// Opens detailed hand history for one player's rummy session.
    /// </summary>
    class ViewDetailedHandHistoryForRummySessionAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selection is not a BLPlayerRummyTable.
            ViewDetailedHandHistoryForRummySessionActionLogic actionLogic = new ViewDetailedHandHistoryForRummySessionActionLogic((BLPlayerRummyTable) selectedObject);
            actionLogic.Call();
        }
    }

    class ViewDetailedHandHistoryForRummySessionActionLogic : DetailedHandHistoryForRummyActionLogic
    {
        public ViewDetailedHandHistoryForRummySessionActionLogic(BLPlayerRummyTable pokerSession) : base(pokerSession)
        {
        }

        protected override void LoadHands()
        {
            // Page numbers start at 1; each page holds 100 hands.
            int pageNumber = bean.PageNumber;
            // For example, page 3 gives FirstRecord = 100 * 2 + 1 = 201, so the request covers
            // records 201 to 300.
            BLRummyHandFilter handFilter =
                             new BLRummyHandFilter(server)
                                 {
                                     TableId = tableId,
                                     GameSessionId = gameSessionId,
                                     FirstRecord = (100 * (pageNumber - 1)) + 1,
                                     MaxCountRecord = 100
                                 };

            // As in the table variant, the filter is sent in its transport form.
            Com.Torsatra.ServiceManager.CommManagers.SimplifiedServiceCall.AsyncCall(Com.Torsatra.ServiceManager.CommManagers.MethodIdCM.GET_PLAYER_RUMMY_HANDS_HISTORY, server, new Object[] { handFilter.GetTransport() }, typeof(BLHandName), LoadHandsCompleted);
        }

        protected override void LoadWinners()
        {
            // Winners are requested only for the hand ids already loaded into hands.
            BLRummyHandWinnersArgs args = new BLRummyHandWinnersArgs(tableId, hands.Keys);
            // The result is typed as BLHandName and goes to LoadHandsHistoryAndWinnersCompleted.
            Com.Torsatra.ServiceManager.CommManagers.SimplifiedServiceCall.AsyncCall(Com.Torsatra.ServiceManager.CommManagers.MethodIdCM.GET_RUMMY_HANDS_HISTORY_AND_WINNERS, server, new Object[] {args.CreateTransport()}, typeof(BLHandName), LoadHandsHistoryAndWinnersCompleted);
        }
    }
}
