/*
 * A transport filter base for tournaments that adds an array of attribute states to TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentFilter : TBaseFilter
  {
    public TAttributeState[] attributes;
  }
}
