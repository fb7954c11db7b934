/*
 * A cell holding a player position as a string, whereas TPlayerHistoryHand and the position
 * statistics hold positions as TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPositionCell : TCell
    {
        public string position;
    }
}
