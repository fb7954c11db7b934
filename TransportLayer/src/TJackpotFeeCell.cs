/*
 * A TAmountCell subtype that adds no fields, so only its type tells it apart from other amount
 * cells.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotFeeCell : TAmountCell
    {
    }
}
