/*
 * Criteria for the monthly revenue from players report. Month, year, wallet type and
 * includePlayersWithoutRevenue are required. Countries, faces, game meta types, remote game ids,
 * and the login and nickname masks are optional. The month is a TGuid, while the year is an int.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "MonthlyRevenueFromPlayersFilter")]
  public class TMonthlyRevenueFromPlayersFilter : TReportFilter
  {
    [TOptionalField]
    [TField(name = "country", type = FieldType.Xsi)]
    public TGuid[] country;

    [TOptionalField]
    [TField(name = "face", type = FieldType.Xsi)]
    public string[] face;

    [TOptionalField]
    [TField(name = "gameMetaTypes", type = FieldType.Xsi)]
    public TGuid[] gameMetaTypes;

    /// <summary>
    /// A plain bool, so a new instance holds false until it is set.
    /// </summary>
    [TField(name = "includePlayersWithoutRevenue", type = FieldType.Xsi)]
    public bool includePlayersWithoutRevenue;

    [TOptionalField]
    [TField(name = "loginMask", type = FieldType.Xsi)]
    public string loginMask;

    [TField(name = "month", type = FieldType.Xsi)]
    public TGuid month;

    [TOptionalField]
    [TField(name = "nicknameMask", type = FieldType.Xsi)]
    public string nicknameMask;

    [TOptionalField]
    [TField(name = "remoteGameIds", type = FieldType.Xsi)]
    public TGuid[] remoteGameIds;

    [TField(name = "walletType", type = FieldType.Xsi)]
    public TGuid walletType;

    [TField(name = "year", type = FieldType.Xsi)]
    public int year;
  }
}
