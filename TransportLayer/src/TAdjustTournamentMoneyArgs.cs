/*
 * Transport arguments holding an amount, a comment and an array of player guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAdjustTournamentMoneyArgs : TBaseTransportObject
  {
    public TMoney amount;
    public string comment;
    public TGuid[] playerGuids;
  }
}
