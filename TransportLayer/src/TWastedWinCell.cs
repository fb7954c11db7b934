/*
 * Adds nothing to TAmountCell, so the type alone tells this cell apart.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWastedWinCell : TAmountCell
  {
  }
}
