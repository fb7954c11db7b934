/*
 * Level change filter by change types, faces, level guids, player guids or login, a period, and an
 * initiator login or system flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelChangeFilter : TBaseFilter
  {
    public TGuid[] changeTypes;
    public string[] faces;
    public bool initiatorIsSystem;
    public string initiatorLogin;
    public TGuid[] levelGuids;
    public TPlayerLogin login;
    public TDateRange period;
    public TGuid[] playerGuids;
  }
}
