/*
 * Arguments for setting a player comment; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerCommentArgs : TBaseTransportObject
  {
  }
}
