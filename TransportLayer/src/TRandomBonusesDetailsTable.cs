/*
 * Details table whose rows are TRandomBonusDetailsRecord entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomBonusesDetailsTable")]
  public class TRandomBonusesDetailsTable : TAbstractPromotionDetailsTable
  {
    [TField(name = "records", type = FieldType.Xsi)]
    public TRandomBonusDetailsRecord[] records;
  }
}
