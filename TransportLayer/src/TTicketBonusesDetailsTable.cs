/*
 * Details table whose rows are TTicketBonusDetailsRecord entries, each a ticket status with its
 * count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "TicketBonusesDetailsTable")]
  public class TTicketBonusesDetailsTable : TAbstractPromotionDetailsTable
  {
    [TField(name = "records", type = FieldType.Xsi)]
    public TTicketBonusDetailsRecord[] records;
  }
}
