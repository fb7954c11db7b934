/*
 * Restrictions filter by account mask, nickname, attribute filter, limit types, network names and
 * status ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayersRestrictionsFilter : TBaseFilter
  {
    public string accountMask;
    public TPlayerAttributesFilter attributes;
    public TGuid[] limitTypes;
    public string[] networkNames;
    public string nickName;
    public TGuid[] statusesIdList;
  }
}
