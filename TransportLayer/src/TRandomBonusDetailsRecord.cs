/*
 * One row of a random bonus details table: the reward with its set probability, actual probability
 * and a diff, plus a usage count, a sum and a status. All fields are required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "RandomBonusDetailsRecord")]
  public class TRandomBonusDetailsRecord : TBaseTransportObject
  {
    [TField(name = "actualProbability", type = FieldType.Xsi)]
    public TDecimal actualProbability;

    /// <summary>
    /// Typed as the details table base, so a record can itself hold another details table, such as
    /// a TTicketBonusesDetailsTable.
    /// </summary>
    [TField(name = "details", type = FieldType.Xsi)]
    public TAbstractPromotionDetailsTable details;

    [TField(name = "diff", type = FieldType.Xsi)]
    public TDecimal diff;

    [TField(name = "probability", type = FieldType.Xsi)]
    public TDecimal probability;

    [TField(name = "reward", type = FieldType.Xsi)]
    public TBonusReward reward;

    [TField(name = "status", type = FieldType.Xsi)]
    public string status;

    [TField(name = "sum", type = FieldType.Xsi)]
    public TPocketMoney sum;

    [TField(name = "usages", type = FieldType.Xsi)]
    public int usages;
  }
}
