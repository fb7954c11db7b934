/*
 * Identifiable captcha detail joining the session context found in TCaptchaHistory (player, table,
 * tournament, client and OS types) with the question, answer, result, events and timer of a single
 * row, plus session dates and a hands count.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCaptchaInfo: TIdentifiableTransportObject {

  public string answer;
  public TGuid captchaResult;
  public TGuid clientType;
  public TCaptchaProgressEvent[] events;
  public TGuid gameSessionGuid;
  public int hands;
  public TInitiator initiator;
  public TGuid operatingSystemType;
  public TPublicPlayerInfo player;
  public string question;
  public DateTime? sessionFinishDate;
  public DateTime? sessionStartDate;
  public string tableName;
  public long timerPeriod;
  public DateTime? timerStart;
  public TTournamentCaptionData tournamentCaption;

}
}
