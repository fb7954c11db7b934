namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Server id, held as its text; it travels as a plain JSON string (see TGuidConverter).
  /// </summary>
  public class TGuid : TBaseTransportObject
  {
    public string value;
  }
}
