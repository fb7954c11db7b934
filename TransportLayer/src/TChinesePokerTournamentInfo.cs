/*
 * Adds a history, typed as the abstract base, to TAbstractTournamentInfo, so any history subtype
 * fits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChinesePokerTournamentInfo : TAbstractTournamentInfo
  {
    public TAbstractTournamentHistory history;
  }
}
