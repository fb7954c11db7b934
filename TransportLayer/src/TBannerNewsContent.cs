/*
 * Declares TBannerNewsContent, a TBaseTransportObject subtype that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBannerNewsContent : TBaseTransportObject
  {
  }
}
