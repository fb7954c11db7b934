/*
 * Black list entry with a nullable date, a group, a type GUID and the listed value.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBlackListRecord: TIdentifiableTransportObject {

  public DateTime? date;
  public string group;
  public TGuid type;
  public string value;

}
}
