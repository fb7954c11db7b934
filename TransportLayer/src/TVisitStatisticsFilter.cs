/*
 * Criteria for visit statistics, derived from TRepPeriodFilter, with every field optional: faces,
 * IP address, login, nickname, operating systems, session clients and a trusted flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "VisitStatisticsFilter")]
  public class TVisitStatisticsFilter : TRepPeriodFilter
  {
    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "ipAddress", type = FieldType.Xsi)]
    public string ipAddress;

    [TOptionalField]
    [TField(name = "login", type = FieldType.Xsi)]
    public TPlayerLogin login;

    [TOptionalField]
    [TField(name = "nickName", type = FieldType.Xsi)]
    public TPlayerNickName nickName;

    [TOptionalField]
    [TField(name = "operatingSystems", type = FieldType.Xsi)]
    public TGuid[] operatingSystems;

    [TOptionalField]
    [TField(name = "sessionClients", type = FieldType.Xsi)]
    public TGuid[] sessionClients;

    /// <summary>
    /// A nullable bool, so null is a third value beside true and false, unlike TVisitStat.trusted,
    /// which is a plain bool.
    /// </summary>
    [TOptionalField]
    [TField(name = "trusted", type = FieldType.Xsi)]
    public bool? trusted;
  }
}
