/*
 * Carries image data as a raw byte array on an identifiable transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAvatar : TIdentifiableTransportObject
  {
    public byte[] imageValue;
  }
}
