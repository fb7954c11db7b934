/*
 * A deposit tied to the player who made it, with its transaction type id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerDeposit : TAbstractDeposit
  {
    public TUser player;
    public TGuid transType;
  }
}
