/*
 * Winners and losers statistics for one player: bets, payouts, income or loss, rake and game
 * count, with optional player and affiliate references. Every field is optional.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "WinnersLosersStat")]
  public class TWinnersLosersStat : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "affiliate", type = FieldType.Xsi)]
    public TUser affiliate;

    [TOptionalField]
    [TField(name = "bets", type = FieldType.Xsi)]
    public TMoney bets;

    /// <summary>
    /// An optional plain long, so an unset game count reads 0, like a real 0, while the TMoney
    /// fields can be null.
    /// </summary>
    [TOptionalField]
    [TField(name = "gameCount", type = FieldType.Xsi)]
    public long gameCount;

    [TOptionalField]
    [TField(name = "incomeLoss", type = FieldType.Xsi)]
    public TMoney incomeLoss;

    [TOptionalField]
    [TField(name = "payouts", type = FieldType.Xsi)]
    public TMoney payouts;

    [TOptionalField]
    [TField(name = "player", type = FieldType.Xsi)]
    public TPlayer player;

    [TOptionalField]
    [TField(name = "rake", type = FieldType.Xsi)]
    public TMoney rake;
  }
}
