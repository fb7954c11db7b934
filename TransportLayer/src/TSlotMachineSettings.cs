/*
 * Holds a subset of TSlotMachine's fields: active flag, bank, coin value, game, payout percent and
 * jackpot use.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotMachineSettings : TIdentifiableTransportObject
  {
    public bool active;
    public TMoney bankAmount;
    public TMoney coinValue;
    public string gameName;
    public double payoutPercent;
    public bool useJackpot;
  }
}
