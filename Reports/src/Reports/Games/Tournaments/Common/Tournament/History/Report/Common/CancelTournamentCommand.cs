/*
 * Decides whether selected tournament history rows can be cancelled and opens the cancel window
 * for them. A tournament qualifies unless its status is Completed, CanceledNotPaid, CanceledAfter,
 * CanceledBeforeStart or Cancelling. Both the enable check and Execute use the same filtered list,
 * so rows that do not qualify are dropped silently.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Common;

internal static class CancelTournamentCommand
{
    public static bool IsEnabled(IList<BLBase> selectedObjects)
    {
        // The command is enabled when at least one selected row qualifies.
        return GetExecutableObjects(selectedObjects).Any();
    }

    public static bool IsEnabled(ITournamentHistory tournament)
    {
        return !new TournamentStatus[5]
        {
            TournamentStatus.Completed,
            TournamentStatus.CanceledNotPaid,
            TournamentStatus.CanceledAfter,
            TournamentStatus.CanceledBeforeStart,
            TournamentStatus.Cancelling
        }.Contains(tournament.Status);
    }

    public static void Execute(IList<BLBase> selectedObjects, IServer server)
    {
        // The tournament type dictionary and repository are created for each run and passed to the
        // view model with the filtered rows.
        GUIDDictionary tournamentTypeDictionary = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", server);
        var repository = new TournamentRepository(server);
        new CancelTournamentWindow(new CancelTournamentViewModel(GetExecutableObjects(selectedObjects), tournamentTypeDictionary, repository)).Show();
    }

    private static IReadOnlyList<ITournamentHistory> GetExecutableObjects(IList<BLBase> objects)
    {
        // Cast throws if any selected object is not an ITournamentHistory.
        return objects.Cast<ITournamentHistory>().Where(IsEnabled).ToList();
    }
}
