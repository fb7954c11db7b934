/*
 * A cell made of sub-cells. Because subcells is TCell[], a sub-cell can itself be a TMultiRowCell.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMultiRowCell : TCell
    {
        public TCell[] subcells;
    }
}
