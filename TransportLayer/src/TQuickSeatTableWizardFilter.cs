/*
 * A TBaseFilter subclass for the quick seat table wizard that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatTableWizardFilter : TBaseFilter
  {
  }
}
