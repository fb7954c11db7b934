/*
 * Describes one running query: who started it, on which service, since when, for how long, and
 * whether it has been canceled. Its queryId, serviceId and fromOriginator match the three fields
 * of TCancelActiveQueryArgs, so a cancel request can be built from a listed query.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ActiveQuery")]
  public class TActiveQuery : TBaseTransportObject
  {
    [TField(name = "canceled", type = FieldType.Xsi)]
    public bool canceled;

    [TField(name = "duration", type = FieldType.Xsi)]
    public long duration;

    [TField(name = "fromOriginator", type = FieldType.Xsi)]
    public bool fromOriginator;

    [TField(name = "initiatorGuid", type = FieldType.Xsi)]
    public TGuid initiatorGuid;

    [TField(name = "initiatorLogin", type = FieldType.Xsi)]
    public string initiatorLogin;

    [TField(name = "initiatorType", type = FieldType.Xsi)]
    public TGuid initiatorType;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "queryId", type = FieldType.Xsi)]
    public string queryId;

    [TField(name = "serviceId", type = FieldType.Xsi)]
    public string serviceId;

    [TField(name = "startDate", type = FieldType.Xsi)]
    public DateTime? startDate;
  }
}
