/*
 * Gamer details for a suspicious session: the gamer, notes, registration date and the
 * permanent-exclusion, permanent-inclusion and simple-inclusion group lists.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSuspiciousPokerGameSessionGamerInfo : TBaseTransportObject
  {
    public TGamer gamer;
    public TPlayerNotes notes;
    public TGuid[] permanentlyExcludedFromGroups;
    public TGuid[] permanentlyIncludedInGroups;
    public System.DateTime? registrationDate;
    public TGuid[] simplyIncludedInGroups;
  }
}
