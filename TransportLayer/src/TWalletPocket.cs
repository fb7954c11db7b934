namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the pockets of a wallet: cash, bonus money and tournament money.
  /// </summary>
  public class TWalletPocket : TBaseTransportObject
  {
    public int bonus;
    public int cash;
    public int tm;
  }
}
