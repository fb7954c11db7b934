/*
 * An identifiable transport row for a player: opening and closing debt, period losses and
 * compensations, each split into separate bonus and cash TMoney fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccFraudPlayers : TIdentifiableTransportObject
  {
    public TMoney casinoLossesForPeriodBonus;
    public TMoney casinoLossesForPeriodCash;
    public TMoney closingDebtBonus;
    public TMoney closingDebtCash;
    public TMoney compensationsForPeriodBonus;
    public TMoney compensationsForPeriodCash;
    public TMoney openingDebtBonus;
    public TMoney openingDebtCash;
    public TPlayer player;
  }
}
