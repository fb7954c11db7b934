/*
 * One row of the game bonus exchanges report. It adds the player's face, short id and a link to
 * the player on top of the base row. The base constructor reads the shared transport fields first,
 * and then the player is resolved again to fill these three values.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [ClassVersion("1.1")]
    class BLGameBonusExchanges : BLGameBonusForPlayerExchanges
    {
        protected BLGameBonusExchanges(TGameBonusExchange transport, IServer server)
            : base(transport, server)
        {
            // The base constructor has already run and used transport.player to fill Player. Here
            // the player is resolved a second time to reach Network, ShortId and the object behind
            // the link.
            var player = TLConverter.GetPlayer(transport.player, server);
            Face = player.Network;
            ShortId = player.ShortId;
            PlayerLink = new PlayerExplorerLink(player);
        }

        protected BLGameBonusExchanges()
        {
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        public int? ShortId
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLink
        {
            get;
            private set;
        }

        /// <summary>
        /// Shows ShortId and PlayerLink in the place of the base Player column, and puts Face
        /// first.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "Face", "GameBonusId", "Date", "Initiator", "ShortId", "PlayerLink", 
                "OperationType", "Currency", "Amount", "Comment", 
                };
        }
    }
}
