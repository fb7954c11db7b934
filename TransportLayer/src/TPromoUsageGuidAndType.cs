/*
 * Pairs a promo usage id with its promo type and nothing else.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromoUsageGuidAndType")]
  public class TPromoUsageGuidAndType : TIdentifiableTransportObject
  {
    [TField(name = "promoType", type = FieldType.Xsi)]
    public TGuid promoType;
  }
}
