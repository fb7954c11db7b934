/*
 * Player audit log filter by player guids, operations, initiator mask, initiator client types, a
 * system-initiator flag and a details mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAuditLogFilter : TBaseFilter
  {
    public string detailsMask;
    public TGuid[] initiatorClientTypes;
    public bool initiatorIsSystem;
    public string initiatorMask;
    public TGuid[] operations;
    public TGuid[] playerGuids;
  }
}
