/*
 * A table cell holding an optional whole number, where null means the cell carries no number.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIntegerCell : TCell
    {
        public long? value;
    }
}
