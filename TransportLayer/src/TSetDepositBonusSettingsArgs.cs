/*
 * Sets deposit bonus rows for a player, with a flag to delete all personal settings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TSetDepositBonusSettingsArgs: TBaseTransportObject {

  public bool deleteAllPersonalSettings;
  public TGuid playerGuid;
  public TDepositBonusSettingsRow[] rows;
}
}
