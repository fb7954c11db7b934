/*
 * One captcha progress entry, a text with a nullable date, used as arrays in captcha rows and
 * info.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCaptchaProgressEvent: TBaseTransportObject {

  public DateTime? date;
  public string text;

}
}
