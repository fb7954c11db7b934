/*
 * Extends TAffiliateParameter with a percentage held in one public TDecimal field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAffiliatePercentParameter : TAffiliateParameter
  {
    public TDecimal percent;
  }
}
