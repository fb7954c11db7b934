/*
 * Extends TAbstractTournamentSettings with fantasy, first-street and next-street timeouts as longs
 * and TGuid ids for the points, fantasy, royalty and scoring types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChinesePokerTournamentSettings : TAbstractTournamentSettings
  {
    public long fantasyTimeout;
    public TGuid fantasyType;
    public long firstStreetTimeout;
    public long nextStreetTimeout;
    public TGuid pointsId;
    public TGuid royaltyType;
    public TGuid scoringType;
  }
}
