/*
 * Carries one public int per quick seat block type: wizard and smart tile variants for each game
 * family, plus direct link and list types. Names must be matched as written, for example
 * WINDFALLS_SMART_TILE but WINDFALL_LIST.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatBlockType : TBaseTransportObject
  {
    public int CHINESE_TABLES_SMART_TILE;
    public int CHINESE_TABLES_WIZARD;
    public int DIRECT_LINK;
    public int POKER_BOOST_SMART_TILE;
    public int POKER_BOOST_WIZARD;
    public int POKER_TABLES_SMART_TILE;
    public int POKER_TABLES_WIZARD;
    public int RUMMY_TABLES_SMART_TILE;
    public int RUMMY_TABLES_WIZARD;
    public int TABLE_LIST;
    public int TOURNAMENT_LIST;
    public int WINDFALLS_SMART_TILE;
    public int WINDFALL_LIST;
  }
}
