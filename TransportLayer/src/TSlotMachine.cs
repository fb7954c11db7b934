/*
 * Describes one slot machine: game, coin value, bank, percentages, creator and holder,
 * availability type, room and test flags, jackpot use and weight table.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotMachine : TIdentifiableTransportObject
  {
    public bool active;
    public TGuid availabilityType;
    public TMoney bankAmount;
    public TMoney coinValue;
    public TGamer creator;
    public string face;
    public TDecimal gainLossPercent;
    public string gameName;
    public TGamer holder;
    public string name;
    /// <summary>
    /// The payoutPercent field is a double while gainLossPercent is a TDecimal, so the two
    /// percentages use different types.
    /// </summary>
    public double payoutPercent;
    public bool roomActive;
    public bool testMode;
    public bool useJackpot;
    public TGuid weightTable;
  }
}
