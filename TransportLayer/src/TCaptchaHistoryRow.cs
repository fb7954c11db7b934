/*
 * One identifiable captcha row: question, answer, result, initiator, progress events and timing
 * data, with nullable start date, timer start and answer time.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCaptchaHistoryRow: TIdentifiableTransportObject {

  public string answer;
  public int? answerTime;
  public TGuid captchaResult;
  public TCaptchaProgressEvent[] events;
  public TInitiator initiator;
  public string question;
  public DateTime? startDate;
  /// <summary>
  /// A plain long, unlike the nullable timerStart, so it holds a value even when no timer start is
  /// set.
  /// </summary>
  public long timerPeriod;
  public DateTime? timerStart;

}
}
