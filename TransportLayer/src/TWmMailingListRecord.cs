namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// An affiliate of the affiliate mailing list, with the figures its filter selects by.
  /// </summary>
  public class TWmMailingListRecord : TIdentifiableTransportObject
  {
    public string email;
    public TWebmaster webmaster;
    public System.DateTime? registrationDate;
    public TMoney revenue;
    public long refferedPlayers;
    public long refferedWebmasters;
    public bool selection;
  }
}
