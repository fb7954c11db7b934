namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Its guid names the option among those of its setting; a granted bonus lists the chosen ones.
  /// </summary>
  [TClass(name = "RandomPrizeOption")]
  public class TRandomPrizeOption : TIdentifiableTransportObject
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
