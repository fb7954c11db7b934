/*
 * Holds the password to save for one tournament and sends it through a TournamentRepository
 * created for the given server. The view model reads Password on load and overwrites it before
 * saving.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

public class ChangeTournamentPasswordService
{
    private readonly TournamentRepository repository;
    private readonly BLBaseGUID tournamentGuid;
    
    public ChangeTournamentPasswordService(IServer server,  BLBaseGUID tournamentGuid, string password)
    {
        this.tournamentGuid = tournamentGuid;
        this.Password = password;
        repository = new TournamentRepository(server);
    }
          
    public string Password { get; set; }
    
    public async Task<bool> Save()
    {
        BLSetTournamentPasswordArgs tournamentInfo = new BLSetTournamentPasswordArgs
        {
            TouramentId = tournamentGuid,
            TournamentPassword = Password

        };
        // Save wraps the tournament id and the current Password in BLSetTournamentPasswordArgs and
        // reports success as the IsLoaded flag of the repository's result.
        return (await repository.SetTournamentPassword(tournamentInfo)).IsLoaded;
    }
}
