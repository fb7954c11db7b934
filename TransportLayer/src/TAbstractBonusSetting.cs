/*
 * An empty transport type, used as the type of TAbstractMission's instantPrize field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractBonusSetting : TBaseTransportObject
  {
  }
}
