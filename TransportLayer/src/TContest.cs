/*
 * Describes one contest: name, dates, status, schedule and visibility, prize payment settings and
 * limits, participant and lottery counts, and the final and instant prizes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContest : TIdentifiableTransportObject
  {
    /// <summary>
    /// The @ prefix lets the C# keyword fixed serve as the member name, which is fixed.
    /// </summary>
    public bool @fixed;
    public string additionalInfo;
    public bool automaticPrizePayment;
    public string[] availableOnFace;
    public TGuid contestSettingId;
    public TGuid contestType;
    public TMoney convertedTotalPaid;
    /// <summary>
    /// Typed as the base transport object, so any subtype fits; readers must check each element's
    /// runtime type.
    /// </summary>
    public TBaseTransportObject[] finalPrizes;
    public System.DateTime? finishDate;
    public TBaseTransportObject[] instantPrizes;
    public int instantPrizesCount;
    public int? instantPrizesCountTotalLimit;
    public TDecimal lotteryPoints;
    public int lotteryTicketsCount;
    public string name;
    public int participants;
    public TMoney payoutLimit;
    public TGuid payoutTemplateId;
    public TBaseSchedule schedule;
    public System.DateTime? startDate;
    public TGuid status;
    public bool visible;
  }
}
