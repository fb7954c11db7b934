/*
 * Carries the whole advertisements array to set in one call.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetAdvertisementArgs : TBaseTransportObject
  {
    public TAdvertisement[] advertisements;
  }
}
