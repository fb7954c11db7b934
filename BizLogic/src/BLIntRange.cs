using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Range sent by the server, such as a shared place in a tournament (2 to 5); a missing bound
    /// counts as 0.
    /// </summary>
    public class BLIntRange
    {
        public BLIntRange(TIntRange transport)
        {
            From = transport?.from ?? 0;
            To = transport?.to ?? 0;
        }

        public int From { get; }

        public int To { get; }

        /// <summary>
        /// One number when both bounds are equal, e.g. "3", else "2 - 5".
        /// </summary>
        public override string ToString()
        {
            return From == To ? From.ToString() : From + " - " + To;
        }
    }
}
