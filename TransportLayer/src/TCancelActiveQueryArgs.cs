/*
 * Names one active query to cancel by its queryId and serviceId, plus the fromOriginator flag.
 * These are the same three fields TActiveQuery reports.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "CancelActiveQueryArgs")]
  public class TCancelActiveQueryArgs : TBaseTransportObject
  {
    [TField(name = "fromOriginator", type = FieldType.Xsi)]
    public bool fromOriginator;

    [TField(name = "queryId", type = FieldType.Xsi)]
    public string queryId;

    [TField(name = "serviceId", type = FieldType.Xsi)]
    public string serviceId;
  }
}
