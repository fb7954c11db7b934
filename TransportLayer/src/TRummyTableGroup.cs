/*
 * Defines a rummy table group: localized names, seats, stake and buy-in range, fee, pot, rake,
 * score limit, timeouts, time banks and a password.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTableGroup : TIdentifiableTransportObject
  {
    /// <summary>
    /// The timeout and time banks are long values, and this type does not fix their unit.
    /// </summary>
    public long actionTimeout;
    public bool active;
    public long additionalTimeBank;
    public TMoney fee;
    public string gameName;
    public long initialTimeBank;
    public TMoney maxBuyIn;
    public TMoney minBuyIn;
    public TLocalizedString[] names;
    public string password;
    public TMoney pot;
    public TMoney rake;
    public int scoreLimit;
    public int seats;
    public TGuid shareType;
    public TMoney stake;
  }
}
