/*
 * A place range that prints a tab and a dash when it holds one place below 1. Otherwise it uses
 * the BLIntRange text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    public class BLPlaceRange : BLIntRange
    {
        private const string NOT_SET_PLACE = "\t-";

        public BLPlaceRange(TIntRange objPlace) : base(objPlace) {}

        public override string ToString()
        {
            // For example, 0..0 gives the dash, while 2..2 and 0..3 use the base text.
            if (From == To && From < 1)
                return NOT_SET_PLACE;
            
            return base.ToString();
        }
    }
}
