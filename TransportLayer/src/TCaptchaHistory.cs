/*
 * Groups captcha rows for one game session with the player's public info, table, tournament
 * caption, client and operating system types, and a canAskCaptcha flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
public class TCaptchaHistory: TBaseTransportObject {

  public bool canAskCaptcha;
  public TGuid clientType;
  public TGuid gameSessionGuid;
  public TGuid operatingSystemType;
  public TPublicPlayerInfo player;
  public TCaptchaHistoryRow[] rows;
  public string tableName;
  public TTournamentCaptionData tournamentCaption;

}
}
