/*
 * One identifiable captcha report row with question, answer, result, answer time, player, table,
 * game session and meta type, hand, tournament caption and player GUID, and a boost flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCaptchaReportRow: TIdentifiableTransportObject {

  public string answer;
  public int? answerTime;
  public bool boost;
  public TGuid captchaResult;
  public TGuid gameMetaType;
  public TGuid gameSessionGuid;
  public long? hand;
  public TInitiator initiator;
  public TPublicPlayerInfo player;
  public string question;
  public DateTime? startDate;
  public string tableName;
  public TTournamentCaptionData tournamentCaption;
  public TGuid tournamentPlayerGuid;

}
}
