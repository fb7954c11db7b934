using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Types of medals: an icon on the player's balloon, a medal in the tooltip, a private medal.
    /// </summary>
    public class BLMedalTypes
    {
        public BLMedalTypes(TMedalTypes transport)
        {
            Icon = new BLBaseGUID(0, transport.icon);
            Medal = new BLBaseGUID(0, transport.medal);
            PrivateMedal = new BLBaseGUID(0, transport.privateMedal);
        }

        public BLBaseGUID Icon { get; }
        public BLBaseGUID Medal { get; }
        public BLBaseGUID PrivateMedal { get; }
    }
}
