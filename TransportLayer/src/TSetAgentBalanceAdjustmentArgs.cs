/*
 * Applies one money adjustment, with a comment, to every listed id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetAgentBalanceAdjustmentArgs : TBaseTransportObject
  {
    public TMoney adjustment;
    public string comment;
    public TGuid[] ids;
  }
}
