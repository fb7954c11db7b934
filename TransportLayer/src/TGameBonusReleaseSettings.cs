/*
 * Release settings pairing an rpRate TDecimal with the TGuid of rpWallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameBonusReleaseSettings : TBaseTransportObject
  {
    public TDecimal rpRate;
    public TGuid rpWallet;
  }
}
