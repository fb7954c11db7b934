/*
 * One remote game in a list: its name, remote system, enabled flag, optional money totals and a
 * session count. The money fields reuse the stems of TRemoteGameSession (bet, bonusBet, buyIn,
 * compPoints, houseRevenue, payout, win) with a Sum suffix, plus bonusSum.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "RemoteGamesListItem")]
  public class TRemoteGamesListItem : TIdentifiableTransportObject
  {
    /// <summary>
    /// All money totals are optional TMoney references, so any of them may be null.
    /// </summary>
    [TOptionalField]
    [TField(name = "betSum", type = FieldType.Xsi)]
    public TMoney betSum;

    [TOptionalField]
    [TField(name = "bonusBetSum", type = FieldType.Xsi)]
    public TMoney bonusBetSum;

    [TOptionalField]
    [TField(name = "bonusSum", type = FieldType.Xsi)]
    public TMoney bonusSum;

    [TOptionalField]
    [TField(name = "buyInSum", type = FieldType.Xsi)]
    public TMoney buyInSum;

    [TOptionalField]
    [TField(name = "compPointsSum", type = FieldType.Xsi)]
    public TMoney compPointsSum;

    /// <summary>
    /// A required plain bool, so it holds false on a new instance.
    /// </summary>
    [TField(name = "enabled", type = FieldType.Xsi)]
    public bool enabled;

    [TOptionalField]
    [TField(name = "houseRevenueSum", type = FieldType.Xsi)]
    public TMoney houseRevenueSum;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TOptionalField]
    [TField(name = "payoutSum", type = FieldType.Xsi)]
    public TMoney payoutSum;

    [TField(name = "remoteSystemGuid", type = FieldType.Xsi)]
    public TGuid remoteSystemGuid;

    [TField(name = "remoteSystemName", type = FieldType.Xsi)]
    public string remoteSystemName;

    /// <summary>
    /// An optional plain int, so an unset count reads 0.
    /// </summary>
    [TOptionalField]
    [TField(name = "sessionsCount", type = FieldType.Xsi)]
    public int sessionsCount;

    [TOptionalField]
    [TField(name = "winSum", type = FieldType.Xsi)]
    public TMoney winSum;
  }
}
