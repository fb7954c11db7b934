/*
 * Mirrors TMonthlyRevenueFromPlayersFilter, with countries and faces given plural names and
 * all-flags, plus an allRevenueTypes flag. gameMetaTypes and remoteGameIds keep their names and
 * get no all-flag. The same four fields stay required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "MonthlyRevenueFromPlayersFilterView")]
  public class TMonthlyRevenueFromPlayersFilterView : TReportFilterView
  {
    /// <summary>
    /// The three all-flags are plain bools, so a new instance holds false in each. Nothing here
    /// links a flag to its list.
    /// </summary>
    [TOptionalField]
    [TField(name = "allCountries", type = FieldType.Xsi)]
    public bool allCountries;

    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "allRevenueTypes", type = FieldType.Xsi)]
    public bool allRevenueTypes;

    [TOptionalField]
    [TField(name = "countries", type = FieldType.Xsi)]
    public TGuid[] countries;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "gameMetaTypes", type = FieldType.Xsi)]
    public TGuid[] gameMetaTypes;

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

    /// <summary>
    /// A plain int, so it holds 0 until it is set.
    /// </summary>
    [TField(name = "year", type = FieldType.Xsi)]
    public int year;
  }
}
