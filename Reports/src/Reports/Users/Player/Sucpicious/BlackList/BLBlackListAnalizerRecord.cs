/*
 * Extends a black list entry with the player it matched. The entry from record.blackList goes to
 * the base class, and a BLPlayer is built from record.player. PlayerName shows that player's
 * identify name and is placed first in the column order, ahead of Date, Type and Value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.BlackList
{
    internal class BLBlackListAnalizerRecord : BLBlackListRecord
    {
        private readonly BLPlayer player;

        public BLBlackListAnalizerRecord(TBlackListAnalizerRecord record, IServer server)
          : base(record.blackList, server)
        {
            this.player = new BLPlayer(record.player, server);
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerName
        {
            get
            {
                return this.player.IdentifyName;
            }
        }

        public override string[] GetOrderProperties()
        {
            return new string[4]
            {
        nameof (PlayerName),
        "Date",
        "Type",
        "Value"
            };
        }

        protected BLBlackListAnalizerRecord()
        {
        }
    }
}
