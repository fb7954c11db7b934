/*
 * A TBaseFilter subclass that adds no fields; it is held in TPromoCodeLimits.oldPlayersFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCodeLimitsOldPlayersFilter : TBaseFilter
  {
  }
}
