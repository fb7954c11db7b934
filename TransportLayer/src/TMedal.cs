namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A medal as it is created, edited and read back: its images, type, weight, state and its name
  /// and description in each language.
  /// </summary>
  public class TMedal : TIdentifiableTransportObject
  {
    public bool active;
    public byte[] bigimageData;
    public TLocalizedString[] descriptions;
    public TGuid medalType;
    public TLocalizedString[] names;
    public byte[] smallimageData;
    public int weight;
  }
}
