using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    /// <summary>
    /// P2P referring settings: the server's (no player) or a player's own. The campaign type (one of
    /// the P2P promotion types) and the bonus status are edited in the properties window; the
    /// rewards memo is the server's description and goes back as it came.
    /// </summary>
    internal class BLReferringSettings : BLReportBase
    {
        private readonly TTextSource[] rewardsMemo;

        protected BLReferringSettings()
        {
        }

        public BLReferringSettings(TPlayerReferringSettings transport, IServer server)
            : base(transport, server)
        {
            Player = TLConverter.GetPlayer(transport.player, server);
            // One settings row per player: the row is known by its player.
            Guid = Player?.Guid;
            BLPromoTypes promoTypes = SessionDataCache.Instance[server].Constants.PromoTypes;
            var p2pTypes = new[] { promoTypes.P2PGiveABonus, promoTypes.P2PAccumulativeDeposit, promoTypes.P2PEarnedCp };
            CampaignType = new TypesSelector(AllDictionaries.Instance.GetDictionary("DYID_PROMO_TYPE", server)
                    .Where(type => p2pTypes.Contains(type.Key)).ToDictionary(type => type.Key, type => type.Value),
                TLConverterBase.GetBaseGUID(transport.campaignType));
            BonusStatus = TLConverter.GetTypesSelector("DYID_PROMO_BONUS_STATUS", server, transport.bonusStatus);
            rewardsMemo = transport.rewardsMemo;
            AsMemo = string.Join("\r\n", new BLTextSources(rewardsMemo, server).TextSources);
        }

        /// <summary>
        /// The player whose own settings these are; null for the server's.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ReadOnly(true)]
        public BLPlayer Player { get; set; }

        [DisplayText("Campaign type")]
        public TypesSelector CampaignType { get; set; }

        [CommonCategory]
        [DisplayText("Campaign type")]
        [Browsable(false)]
        public string CampaignTypeName => CampaignType.GetCurrentItemText;

        [CommonCategory]
        [DisplayText("Bonus status")]
        public TypesSelector BonusStatus { get; set; }

        [CommonCategory]
        [DisplayText("Rewards")]
        [MemoString]
        [ReadOnly(true)]
        public string AsMemo { get; }

        public override string GetCaption()
        {
            return "P2P referring settings";
        }

        public override string ToString()
        {
            return Player == null ? GetCaption() : GetCaption() + " of " + Player.IdentifyName;
        }

        public override object GetTransport()
        {
            // The player goes as the reference that the server sends, with its user type.
            TPlayer player = Player?.GetPlayer();
            if (player != null)
                player.type = TLConverter.PrepareGuid(Player.UserType);
            return new TPlayerReferringSettings
            {
                player = player,
                campaignType = CampaignType.PrepareSelected(),
                bonusStatus = BonusStatus.PrepareSelected(),
                rewardsMemo = rewardsMemo
            };
        }
    }

    /// <summary>
    /// Shows a row's player by login; the server's settings have none.
    /// </summary>
    internal class ReferringSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLReferringSettings>
    {
        public override void Configure()
        {
            WithProperty(settings => settings.Player).HasValueFormatter(player => player.IdentifyName, "Server");
        }
    }
}
