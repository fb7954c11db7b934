/*
 * Adds a face string and a TGuid type to the fields of TAdjustment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBalanceAdjustment : TAdjustment
  {
    public string face;
    public TGuid type;
  }
}
