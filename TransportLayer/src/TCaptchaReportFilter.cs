/*
 * Filter for captcha reports by results, faces, player GUIDs, login, game session, hand, table,
 * tournament and a start date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCaptchaReportFilter: TBaseFilter {

  public TGuid[] captchaResults;
  public string[] faces;
  public TGuid gameSessionGuid;
  /// <summary>
  /// Nullable long, so the hand can be left out of the filter.
  /// </summary>
  public long? hand;
  public THistoryGamerLogin login;
  public TGuid[] playerGuids;
  public TDateRange startDate;
  public string tableName;
  public TGuid tournamentId;
  public string tournamentName;
  public TGuid tournamentPlayerId;

}
}
