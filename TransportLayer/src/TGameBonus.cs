/*
 * Snapshot of a player's game bonus. It holds TDecimal amounts for the initial, current, in-play
 * and utilized parts, TGuid ids for status, promo type, wallet and access rule, and the owning
 * TPlayer. The creation and last change dates are nullable and may be absent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameBonus : TIdentifiableTransportObject
  {
    public TGuid accessRuleId;
    /// <summary>
    /// Bonus settings and release statistics are carried as TTextSource arrays rather than as typed
    /// setting objects.
    /// </summary>
    public TTextSource[] bonusSettings;
    public System.DateTime? creationDate;
    public TDecimal currentAmount;
    public string description;
    public string face;
    public TDecimal inPlayAmount;
    public TDecimal initialAmount;
    public string lastChangeComment;
    public System.DateTime? lastChangeDate;
    public TPlayer player;
    public TGuid promoType;
    public TGuid promoUsageGuid;
    public TTextSource[] releaseStats;
    public TGuid status;
    public TDecimal utilizedAmount;
    public TGuid wallet;
  }
}
