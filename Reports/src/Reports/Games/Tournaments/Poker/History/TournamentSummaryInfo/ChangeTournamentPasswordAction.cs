/*
 * Offers a "Change password" action for a single selected tournament info row. The action is
 * enabled only while the tournament is not cancelled, cancelling or completed. On execute it
 * starts the password change flow with the tournament's server, id and current password, plus the
 * local password validity regex. The permission string given to the constructor is returned as the
 * action's Permission.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

public class ChangeTournamentPasswordAction : SingleSelectionAction
{
    public ChangeTournamentPasswordAction(string permission)
    {
        Permission = permission;
    }

    public override string GetCaption()
    {
        return "Change password";
    }

    protected override string Permission { get; }

    protected override bool CheckState(BLBase selectedObject)
    {
        BLBaseSitNGoInfo tournament = (BLBaseSitNGoInfo)selectedObject;
        // Status is checked against these four excluded states only, so any other status enables
        // the action.
        return !new[]
        {
            TournamentStatus.CanceledAfter,
            TournamentStatus.CanceledBeforeStart,
            TournamentStatus.Cancelling,
            TournamentStatus.Completed
        }.Contains(tournament.Status);
    }

    protected override void Execute(BLBase selectedObject)
    {
        BLBaseSitNGoInfo tournament = (BLBaseSitNGoInfo)selectedObject;
        CallActionLogic(tournament.Server, tournament.Guid, tournament.Password);
    }

    /// <summary>
    /// Because this is protected and static, derived actions can start the same flow with other
    /// inputs without an instance. The mask is always taken from LocalValidityMasks.Password.
    /// </summary>
    protected static void CallActionLogic(
        IServer server, 
        BLBaseGUID id,
        string password)
    {
        var passwordMask = LocalValidityMasks.Password.RegExpMask;
                       
        var logic = new ChangeTournamentPasswordActionLogic(server, passwordMask, id, password);

        logic.Call();
    }
}
