/*
 * A TBaseFilter subclass for the quick seat tournament wizard that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatTournamentWizardFilter : TBaseFilter
  {
  }
}
