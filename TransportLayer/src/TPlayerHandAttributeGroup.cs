/*
 * Hand attribute group codes stored as int instance fields, each 0 until assigned. They cover
 * preflop, flop, turn and river, plus player information, results and suspicious.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerHandAttributeGroup : TBaseTransportObject
  {
    public int FLOP;
    public int PLAYER_INFORMATION;
    public int PREFLOP;
    public int RESULTS;
    public int RIVER;
    public int SUSPICIOUS;
    public int TURN;
  }
}
