/*
 * Adds nothing to TIntegerCell, so its value is the inherited nullable long. TNetPointsCell
 * derives from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPointsCell : TIntegerCell
    {
    }
}
