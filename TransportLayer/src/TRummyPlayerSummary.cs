/*
 * One player's rummy fee, stake and win, identified by nickname.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyPlayerSummary : TIdentifiableTransportObject
  {
    public TMoney fee;
    public string nickname;
    public TMoney stake;
    public TMoney win;
  }
}
