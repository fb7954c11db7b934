/*
 * One row of a ticket bonus details table: a ticket status string and its count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "TicketBonusDetailsRecord")]
  public class TTicketBonusDetailsRecord : TBaseTransportObject
  {
    [TField(name = "count", type = FieldType.Xsi)]
    public int count;

    [TField(name = "ticketStatus", type = FieldType.Xsi)]
    public string ticketStatus;
  }
}
