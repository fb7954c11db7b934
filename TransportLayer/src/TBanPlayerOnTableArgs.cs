/*
 * Declares TBanPlayerOnTableArgs, a base transport object carrying no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBanPlayerOnTableArgs : TBaseTransportObject
  {
  }
}
