/*
 * Extends TAffiliateParameter with a money amount held in one public TMoney field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAffiliateMoneyParameter : TAffiliateParameter
  {
    public TMoney amount;
  }
}
