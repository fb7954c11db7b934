/*
 * Trigger action type that adds no fields to TBaseTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TResetCurrentCpCountersTriggerAction : TBaseTransportObject
  {
  }
}
