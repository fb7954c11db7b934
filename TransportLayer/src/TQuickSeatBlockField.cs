/*
 * Carries one public int per field a quick seat block can show, from banner and header to stakes
 * and tournament buy-in.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatBlockField : TBaseTransportObject
  {
    public int BANNER;
    public int DESCRIPTION;
    public int GAME;
    public int HEADER;
    public int NUMBER_OF_GAMES;
    public int SEATS;
    public int STAKES;
    public int TOURNAMENT_BUY_IN_COST;
  }
}
