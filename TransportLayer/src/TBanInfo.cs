/*
 * Describes a ban: a nullable date, a length in minutes, a nickname, and TGuid status and type.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBanInfo : TBaseTransportObject
  {
    public DateTime? banDate;
    public int minutes;
    public string nickname;
    public TGuid status;
    public TGuid type;
  }
}
