/*
 * Arguments for mailing a player group; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSendMailByPlayerGroupArgs : TBaseTransportObject
  {
  }
}
