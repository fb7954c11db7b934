/*
 * Carries one public int per remote history activity category. The categories cover poker and
 * Chinese poker variants, casino, prizes, comp point exchange, bonus release, ticket conversion
 * and remote transfers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteHistoryActivityCategory : TBaseTransportObject
  {
    public int BOUNTY_JP_WIN;
    public int CASINO;
    public int CHINESE_POKER;
    public int CHINESE_POKER_SNG;
    public int CHINESE_POKER_TOURNEY;
    public int CHINESE_POKER_WINDFALL;
    public int COMP_POINTS_EXCHANGE;
    public int CONTEST_PRIZE;
    public int GAME_BONUS_RELEASE;
    public int KNOCKOUT_BOUNTY_PRIZE;
    public int POKER;
    public int POKER_SNG;
    public int POKER_TOURNEY;
    public int POKER_WINDFALL;
    public int PROMOTION_REWARD;
    public int REMOTE_PLAYER2HOUSE;
    public int REMOTE_PLAYER2PLAYER;
    public int TICKET_TO_CASH_CONVERSION;
  }
}
