/*
 * Bonus setting subtype of TAbstractBonusSetting that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TOfflinePrizeBonusSetting : TAbstractBonusSetting
  {
  }
}
