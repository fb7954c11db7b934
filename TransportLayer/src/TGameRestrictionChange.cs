namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A player's limit as the limits editor saves it: its id (none for a new one), its type, its
  /// period and its chips and time values.
  /// </summary>
  public class TGameRestrictionChange : TIdentifiableTransportObject
  {
    public TMoney chipsLimit;
    public TGuid period;
    public long? timeLimit;
    public TGuid type;
  }
}
