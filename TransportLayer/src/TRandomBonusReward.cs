/*
 * Bonus reward from a random prize, adding only a name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomBonusReward")]
  public class TRandomBonusReward : TBonusReward
  {
    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
