/*
 * Declares TChinesePokerTournamentHistory, which adds nothing to TAbstractTournamentHistory.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChinesePokerTournamentHistory : TAbstractTournamentHistory
  {
  }
}
