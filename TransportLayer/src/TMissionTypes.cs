/*
 * Mission type codes, one int field for each kind of mission. These are instance fields, not
 * constants, so every code reads 0 on a new object until it is assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMissionTypes : TBaseTransportObject
  {
    /// <summary>
    /// Many of these names pair with a TAbstractMission subtype in this layer, for example
    /// ENTER_LOBBY with TEnterLobbyMission and KICK_PLAYERS with TKickPlayersMission.
    /// </summary>
    public int ACCUMULATE_WINNINGS_IN_CASINO_GAMES;
    public int BLUFF_AT_CASH_TABLES;
    public int EARN_COMP_POINTS;
    public int EARN_CP_LEVEL;
    public int ENTER_LOBBY;
    public int EXCHANGE_CP;
    public int GENERATE_RAKE;
    public int GET_SPECIFIC_COMBINATION;
    public int GET_WINNING_STREAK_IN_CASINO_GAMES;
    public int GO_ALL_IN_AT_CASH_TABLES;
    public int KICK_PLAYERS;
    public int PLACE_BETS_IN_CASINO_GAMES;
    public int PLAY_HANDS;
    public int PLAY_ROUND_IN_CASINO_GAMES;
    public int PLAY_TOURNAMENTS;
    public int WIN_HANDS_AGAINST_COMBINATION;
  }
}
