/*
 * A TAmountCell subtype with no fields of its own; only its type differs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNetResultCell : TAmountCell
    {
    }
}
