/*
 * Defines a comp-points level with localized names and descriptions and the bonus settings
 * attached to it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCompPointsLevel : TIdentifiableTransportObject
  {
    public TLocalizedString[] names;
    public TLocalizedString[] descriptions;
    public TAbstractBonusSetting[] bonusesSettings;
  }
}
