/*
 * Builds one row of the suspicious-players report from a TSuspiciousPlayer. The constructor
 * converts dates and money, resolves the player through TLConverter, derives a PlayerStatusInfo
 * from that player plus the transport's trusted flag, and finally records the suspicion ids that
 * the base class flags read. The remaining properties expose the player's attributes and network,
 * and GetOrderProperties lists the property names in a fixed order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
    [ClassVersion("1.14")]
    internal class BLSuspiciousPlayer : BLSuspiciousPlayerBase
    {
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "PlayerAccount",
                "Status",
                "PlayerAttributes",
                "Network",
                "RegistrationDate",
                "Balance",
                "Bonus",
                "FNPP",
                "IPP",
                "DPP",
                "FDB",
                "BBP",
                "FNPA",
                "EPA",
                "PB",
                "APP",
                "APA"
            };
        }


        protected BLSuspiciousPlayer(TSuspiciousPlayer suspPlayer, IServer server)
            : base(suspPlayer, server)
        {
            RegistrationDate = TLConverter.GetDateTime(suspPlayer.registrationDate);
            Bonus = TLConverter.GetMoney(suspPlayer.bonus);
            Balance = TLConverter.GetMoney(suspPlayer.balance);
            // Must run before the Status line, which reads player.Status and player.ReactivateDate
            // from this field.
            player = TLConverter.GetPlayer(suspPlayer.player, server);

            // The trusted flag comes from the transport object, while status and reactivation date
            // come from the converted player.
            Status = new PlayerStatusInfo(player.Status, player.ReactivateDate, suspPlayer.trusted, Constants, ServerDictionaries);

            AddSuspicions(suspPlayer.suspicionsId);
        }

        protected BLSuspiciousPlayer()
        {
        }

        [CommonCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo Status { get; }

        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> PlayerAttributes => Player.Attributes;

        /// <summary>
        /// Returns an empty string instead of failing when no player was set, as with the
        /// parameterless constructor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Network => player != null ? player.Network : string.Empty;

        /// <summary>
        /// Exposes the protected player field; PlayerAttributes reads the attributes through it.
        /// </summary>
        public BLPlayer Player => player;
    }

    
}
