/*
 * Last revenue details: a deposit id and amount, plus a nullable date of the last revenue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLastRevenueDetails : TBaseTransportObject
  {
    public TMoney depositAmount;
    public TGuid depositId;
    public System.DateTime? lastRevenueDate;
  }
}
