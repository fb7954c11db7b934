/*
 * Shows a player award as a separate row type that is built exactly like BLPlayerAward. It
 * overrides only GetOrderProperties, which returns the same five names in the same order as the
 * base class.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [ClassVersion("1.0")]
    class BLPlayerAwardForPlayer : BLPlayerAward
    {
        protected BLPlayerAwardForPlayer(TPlayerAward award, IServer server)
            : base(award, server)
        {
        }

        protected BLPlayerAwardForPlayer()
        {
        }

        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                //Common
                "PlayerLink",
                "Medal",
                "Grantee",
                "Date",
                "Comment"
            };
        }
    }
}
