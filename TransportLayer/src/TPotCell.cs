/*
 * A TAmountCell subtype with no fields; its type alone tells it apart.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPotCell : TAmountCell
    {
    }
}
