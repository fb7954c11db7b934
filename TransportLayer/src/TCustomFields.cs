namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the players' custom fields that the client reads by name.
  /// </summary>
  public class TCustomFields : TBaseTransportObject
  {
    public int authorizationByEmail;
  }
}
