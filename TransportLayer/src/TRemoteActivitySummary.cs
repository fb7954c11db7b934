/*
 * Holds a count with an amount and a bonus amount for one activity in one remote system.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivitySummary : TBaseTransportObject
  {
    public TGuid activity;
    public TMoney amount;
    public TMoney bonusAmount;
    public int count;
    public TRemoteSystemItem system;
  }
}
