/*
 * A TAmountWithDeltaCell subtype that adds no fields; only the type differs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPotWithDeltaCell : TAmountWithDeltaCell
    {
    }
}
