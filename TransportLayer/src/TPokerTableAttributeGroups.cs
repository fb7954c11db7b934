/*
 * Poker table attribute group codes stored as int instance fields, each 0 until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPokerTableAttributeGroups : TBaseTransportObject
  {
    public int GAMEPLAY;
    public int GAME_TYPE;
    public int OFC_FANTASY;
    public int OTHER;
    public int SEATS;
  }
}
