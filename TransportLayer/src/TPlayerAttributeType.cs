/*
 * Player attribute type codes stored as int instance fields, not constants, so each reads 0 until
 * assigned. The depositor, gain/loss, revenue and withdrawer classes each come as a pair, one
 * lifetime and one rolling.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAttributeType : TBaseTransportObject
  {
    public int DEPOSITOR_CLASS_LIFETIME;
    public int DEPOSITOR_CLASS_ROLLING;
    public int FAVORITE_GAME;
    public int FAVORITE_GAME_KIND;
    public int GAINLOSS_CLASS_LIFETIME;
    public int GAINLOSS_CLASS_ROLLING;
    public int GAMER_STYLE;
    public int REVENUE_CLASS_LIFETIME;
    public int REVENUE_CLASS_ROLLING;
    public int WITHDRAWER_CLASS_LIFETIME;
    public int WITHDRAWER_CLASS_ROLLING;
  }
}
