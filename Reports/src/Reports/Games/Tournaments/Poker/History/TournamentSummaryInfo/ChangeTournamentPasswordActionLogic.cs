/*
 * Builds and shows the password change window. A save service bound to the server, the tournament
 * and its current password is created first. A confirmation dialog service and a password service
 * using the given validity mask follow. All three are handed to the view model, and the view model
 * to the window. Each Call creates fresh instances, so nothing is shared between calls.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

public class ChangeTournamentPasswordActionLogic
{
    private readonly IServer server;
    private readonly string passwordMask;
          private readonly BLBaseGUID tournamentGuid;
          private readonly string tournamentPassword;

    public ChangeTournamentPasswordActionLogic(IServer server, string passwordMask, BLBaseGUID tournamentGuid, string tournamentPassword)
    {
        this.server = server;
        this.passwordMask = passwordMask;
        this.tournamentGuid = tournamentGuid;
        this.tournamentPassword = tournamentPassword;
    }

    public void Call()
    {
        var service = new ChangeTournamentPasswordService(server, tournamentGuid, tournamentPassword);
        var dialogService = new PasswordDialogService();
        var passwordService = new PasswordService(passwordMask);

        var windows = new TournamentPasswordWindow(new ChangeTournamentPasswordViewModel(service, dialogService, passwordService));
        windows.Show();
    }
}
