/*
 * Carries one public int per wallet pocket type; an unset field reads 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoWalletPocketType : TBaseTransportObject
  {
    public int CASH;
    public int GB;
  }
}
