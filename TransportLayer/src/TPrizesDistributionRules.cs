/*
 * Prize distribution rule codes stored as int instance fields, not constants, so every rule reads
 * 0 on a new object until it is assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPrizesDistributionRules : TBaseTransportObject
  {
    public int HALF_EQUALLY_HALF_BY_CHIPS;
    public int LOWEST_PRIZE_REST_BY_CHIPS;
    public int RETURN_CONTRIBUTIONS;
    public int TAKE_PRIZE_POOL_TO_HOUSE;
    public int TICKET_TO_ALL;
  }
}
