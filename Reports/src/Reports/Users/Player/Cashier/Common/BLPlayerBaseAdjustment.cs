/*
 * Adjustment row tied to one player. The transport constructor resolves the player with
 * TLConverter.GetPlayer and caches its ShortId. The row shows a player link and implements
 * INewContextObject by exposing the player's Guid as ContextId.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common
{
    [ClassVersion("1.1")]
    internal class BLPlayerBaseAdjustment : BLBaseAdjustment, INewContextObject
    {
        private readonly BLPlayer player;

        protected BLPlayerBaseAdjustment(TAdjustment adjustment, IServer server) : base(adjustment, server)
        {
            player = TLConverter.GetPlayer(adjustment.player, server);
            // Reads player.ShortId right away, so GetPlayer must return a non-null player here.
            ShortId = player.ShortId;
        }

        protected BLPlayerBaseAdjustment()
        {
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        public int? ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink Player =>
            player == null ? null : new PlayerExplorerLink(player);

        /// <summary>
        /// No null check here, so this needs an instance built with the transport constructor.
        /// </summary>
        public BLGUID ContextId => player.Guid;

        /// <summary>
        /// A fixed explorer name, not a property name as in the sibling rows.
        /// </summary>
        public override string DefaultExplorer => "PlayerAccount";

        public override string GetCaption() => "Adjustment";

        /// <summary>
        /// Same order as the base row, with Player inserted between Initiator and Amount.
        /// </summary>
        public override string[] GetOrderProperties() =>
            new[]
            {
                PropertyName(() => Date),
                PropertyName(() => Initiator),
                PropertyName(() => Player),
                PropertyName(() => Amount),
                PropertyName(() => Comment)
            };
    }
}
