/*
 * Carries the whole play limits array to set in one call.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayLimitsArgs : TBaseTransportObject
  {
    public TPlayLimit[] playLimits;
  }
}
