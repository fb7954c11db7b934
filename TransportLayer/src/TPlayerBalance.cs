/*
 * Player balance split into cash and bonus, each with its own in-play part, plus tournament money,
 * all as TMoney.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerBalance : TIdentifiableTransportObject
  {
    public TMoney bonus;
    public TMoney cash;
    public TMoney inPlayBonus;
    public TMoney inPlayCash;
    public TMoney tournamentMoney;
  }
}
