/*
 * One mailing list row for a player. It holds the balance, the deposit count and total, days since
 * the last login, the nullable registration date, player attributes, a selection flag, and group
 * membership split into permanent inclusions, permanent exclusions and simple inclusions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMailingListRecord : TIdentifiableTransportObject
  {
    public TMoney balance;
    public long deposits;
    public TMoney depositsTotal;
    public long notLoggedInDays;
    public TGuid[] permanentlyExcludedFromGroups;
    public TGuid[] permanentlyIncludedInGroups;
    public TPlayer player;
    public TPlayerAttribute[] playerAttributes;
    public System.DateTime? registrationDate;
    public bool selection;
    public TGuid[] simplyIncludedInGroups;
  }
}
