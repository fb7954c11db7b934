namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomPrizeOption")]
  public class TRandomPrizeOption : TBaseTransportObject
  {
    /// <summary>
    /// Any TAbstractBonusSetting, so an option may itself hold another random prize setting.
    /// </summary>
    [TField(name = "bonus", type = FieldType.Xsi)]
    public TAbstractBonusSetting bonus;

    [TField(name = "probabilityPercent", type = FieldType.Xsi)]
    public TDecimal probabilityPercent;
  }
}
