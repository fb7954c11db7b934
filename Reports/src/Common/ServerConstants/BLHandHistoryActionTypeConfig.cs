using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// How a kind of hand history action is shown: its short and full names, whether it is
    /// aggressive (a bet or raise) and whether it takes the player out of the hand.
    /// </summary>
    public class BLHandHistoryActionTypeConfig
    {
        public BLHandHistoryActionTypeConfig(THandHistoryActionTypeConfig transport)
        {
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
            DisplayName = transport.displayName;
            FullName = transport.fullName;
            Aggressive = transport.aggressive;
            Exit = transport.exit;
        }

        public BLBaseGUID Guid { get; }

        public string DisplayName { get; }

        public string FullName { get; }

        public bool Aggressive { get; }

        public bool Exit { get; }
    }
}
