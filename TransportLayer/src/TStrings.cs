/*
 * Wraps a plain string array in a transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TStrings : TBaseTransportObject
  {
    public string[] strings;
  }
}
