/*
 * Adds a single string field, account, to TIdentifiableTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWebmasterPersonal : TIdentifiableTransportObject
  {
    public string account;
  }
}
