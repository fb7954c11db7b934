/*
 * Hand attribute type codes, with names used as they stand. _3BET_PF has a leading underscore
 * because a C# identifier cannot start with a digit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerHandAttributeTypes : TBaseTransportObject
  {
    public int FE;
    public int FR;
    public int FSH;
    public int NEW_PLAYER;
    public int PBL;
    public int PFR;
    public int VPIP;
    public int _3BET_PF;
  }
}
