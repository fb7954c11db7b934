/*
 * Opens the detailed hand history for a selected suspicious session, enabled only when its Hands
 * link flag is set. Both methods cast the selection to SuspiciousPokerGameSessionReport, so any
 * other row type throws InvalidCastException.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;

internal class ViewSuspiciousPokerGameSessionHandHistoryAction : BaseViewDetailedHandHistoryAction
{
    protected override bool CheckState(BLBase selectedObject)
    {
        return ((SuspiciousPokerGameSessionReport)selectedObject).Hands.Showlink;
    }

    protected override void Execute(BLBase selectedObject)
    {
        var selectedPokerGameSession = (SuspiciousPokerGameSessionReport)selectedObject;

        DetailedHandHistoryService.ViewPlayerHandHistory(selectedPokerGameSession.Guid, selectedPokerGameSession.Server);
    }
}
