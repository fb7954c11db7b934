/*
 * Adds nothing to TPointsCell, so it holds the same nullable long value it inherits from
 * TIntegerCell.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNetPointsCell : TPointsCell
    {
    }
}
