/*
 * Arguments for setting bonus reward options: optional game settings and an optional
 * TRandomPrizeSettings, either of which may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "SetBonusRewardSettings")]
  public class TSetBonusRewardSettings : TBaseTransportObject
  {
    [TOptionalField]
    [TField(name = "gameSettings", type = FieldType.Xsi)]
    public TBonusAbuseGameSettings[] gameSettings;

    [TOptionalField]
    [TField(name = "randomPrizeSettings", type = FieldType.Xsi)]
    public TRandomPrizeSettings randomPrizeSettings;
  }
}
