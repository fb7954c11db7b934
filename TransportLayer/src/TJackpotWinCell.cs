/*
 * A TWinCell subtype with no fields of its own, so its type alone marks the cell.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotWinCell : TWinCell
    {
    }
}
