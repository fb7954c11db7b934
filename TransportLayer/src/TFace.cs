/*
 * Face record: its name, domain and site name, plus the TGuid of its default wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TFace : TIdentifiableTransportObject
  {
    public TGuid defaultFaceWallet;
    public string domain;
    public string name;
    public string siteName;
  }
}
