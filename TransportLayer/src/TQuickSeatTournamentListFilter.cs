/*
 * A TBaseFilter subclass for the quick seat tournament list that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatTournamentListFilter : TBaseFilter
  {
  }
}
