/*
 * Identifiable captcha record with a nickname, initiator, status, nullable start date and nullable
 * answer time in seconds.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCaptcha: TIdentifiableTransportObject {

  public int? answerTimeSeconds;
  public TInitiator initiator;
  public string nickname;
  public DateTime? startDate;
  public TGuid status;

}
}
