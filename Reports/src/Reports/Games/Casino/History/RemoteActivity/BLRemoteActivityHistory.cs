/*
 * Turns one transport record of remote-system activity into a read-only report row. The
 * constructor converts the record's date, money amounts, player, status and RS amounts into
 * display properties, and looks up the activity name in the session-wide configuration. When the
 * record carries a source, GetSource maps it to a typed source object, and SitNgo and IsBoost are
 * then derived from that object. The attributes on each property set the grid caption, category,
 * format and feature keys. The BLReportBase overrides supply the caption, the default explorer
 * column and the column order.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    [ClassVersion("1.12")]
    internal class BLRemoteActivityHistory : BLReportBase
    {
        /// <summary>
        /// Set only when the source is a poker game source, taken from its Boost flag; for every
        /// other source, or no source, it stays false.
        /// </summary>
        public bool IsBoost { get; }

        #region Fields

        // ReSharper disable MemberCanBePrivate.Global
        // ReSharper disable UnusedAutoPropertyAccessor.Local
        // ReSharper disable UnusedAutoPropertyAccessor.Global

        [CommonCategory, DisplayText("Internal ID")]
        public string Id => BLHelper.GuidToShortString(base.Guid);

        /// <summary>
        /// Built from the same player object that supplies PlayerNickName, so the link and the
        /// nickname always describe one player.
        /// </summary>
        [CommonCategory, DisplayText("Player"), ShowLinkButton]
        public PlayerExplorerLink PlayerLogin { get; }

        [CommonCategory, DisplayText("Nickname")]
        public string PlayerNickName { get; }

        [CommonCategory, DisplayText("Date"), DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory, DisplayText("Remote system")]
        public string RemoteSystem { get; }

        [CommonCategory, DisplayText("Activity")]
        public string Activity { get; }

        [CommonCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.MONEY)]
        public Money Amount { get; }

        [CommonCategory, DisplayText("Bets"), EditMaskString(EditMaskKeys.MONEY)]
        public Money Bets { get; }

        [CommonCategory, DisplayText("Bonus bets"), EditMaskString(EditMaskKeys.MONEY)]
        public Money BonusBets { get; }

        [CommonCategory, DisplayText("Wins"), EditMaskString(EditMaskKeys.MONEY)]
        public Money Wins { get; }

        [CommonCategory, DisplayText("House revenue"), EditMaskString(EditMaskKeys.MONEY)]
        public Money HouseRevenue { get; }

        [CommonCategory, DisplayText("Comment")]
        public string Comment { get; }

        [CommonCategory, DisplayText("Comp points")]
        public Money CompPoints { get; }

        [CommonCategory, DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory, DisplayText("- Bonus amount"), Feature(FeatureKeys.BONUS_MONEY)]
        public Money BonusAmount { get; }

        [CommonCategory, DisplayText("RS amount"), Feature(FeatureKeys.PELTARIA_SPECIFIC)]
        public RsAmount RsAmount { get; }

        [CommonCategory, DisplayText("- RS bonus amount"), Feature(FeatureKeys.PELTARIA_SPECIFIC, FeatureKeys.BONUS_MONEY)]
        public RsAmount RsBonusAmount { get; }

        [CommonCategory, DisplayText("Source"), ShowLinkButton("REMOTE_ACTIVITY_HISTORY_SOURCE_LINK")]
        public RemoteActivitySource Source { get; }

        /// <summary>
        /// True only when the source is a tournament whose caption's TourneyType equals
        /// ServerConstants.TourneyTypes.SitAndGo; false otherwise, including when the record has no
        /// source.
        /// </summary>
        public bool SitNgo { get; }

        #endregion

        protected BLRemoteActivityHistory(TRemoteActivityHistory transport, IServer server)
            : base(transport, server)
        {
            // Transport values go through the TLConverterBase and TLConverter helpers rather than
            // being copied as they are.
            Date = TLConverterBase.GetDateTime(transport.date);
            RemoteSystem = transport.system.name;
            // The activity text is not in the record: the record's activity GUID is converted and
            // used as the key into AllActivities of SessionData.RemoteSystemActivitiesConfig.
            var baseConfig = SessionData.RemoteSystemActivitiesConfig;
            Activity = baseConfig.AllActivities[TLConverterBase.GetBaseGUID(transport.activity)];
            Amount = TLConverter.GetMoney(transport.amount);
            BonusAmount = TLConverter.GetMoney(transport.bonusAmount);
            Bets = TLConverter.GetMoney(transport.bets);
            BonusBets = TLConverter.GetMoney(transport.bonusBets);
            Wins = TLConverter.GetMoney(transport.wins);
            HouseRevenue = TLConverter.GetMoney(transport.houseRevenue);
            // The comment is passed through ReplaceEndsOfLines before it is stored.
            Comment = transport.comment.ReplaceEndsOfLines();
            CompPoints = TLConverter.GetMoney(transport.compPoints);
            
            // The player is resolved once through the server and reused for both the link and the
            // nickname.
            var player = TLConverter.GetPlayer(transport.player, server);
            PlayerLogin = new PlayerExplorerLink(player);
            PlayerNickName = player.GetNickName();

            // Converted with the same dictionary key, DYID_REMOTE_HISTORY_ACTIVITY_STATUS, that
            // the filter's Statuses selector uses, so row statuses and filter choices come from
            // one dictionary.
            Status = TLConverter.GetTypesSelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", server, transport.status);
            // RsAmount and RsBonusAmount wrap the raw transport values directly in RsAmount
            // objects, with no TLConverter step.
            RsAmount = new RsAmount(transport.rsAmount);
            RsBonusAmount = new RsAmount(transport.rsBonusAmount);

            // The source is optional: when it is null, Source stays null and both SitNgo and
            // IsBoost keep their default false.
            if (transport.source != null)
            {
                Source = GetSource(transport.source, server);
                // Switches on the runtime type of the object GetSource built; only the tournament
                // and poker game cases set a flag.
                switch (Source)
                {
                    case TournamentRemoteActivitySource tournament:
                        SitNgo = tournament.Caption.TourneyType == ServerConstants.TourneyTypes.SitAndGo; break;
                    case PokerGameRemoteActivitySource pokerGame:
                        IsBoost = pokerGame.Boost; break;
                }
            }
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected BLRemoteActivityHistory()
        {
        }

        /// <summary>
        /// Switches on the runtime type of the transport source and wraps it in the matching source
        /// class; the first matching case wins. A type that matches none of the listed cases falls
        /// to the default and becomes a plain RemoteActivitySource, so it still displays, just
        /// without subtype handling.
        /// </summary>
        private static RemoteActivitySource GetSource(TRemoteActivitySource remoteActivitySource, IServer server)
        {
            switch (remoteActivitySource)
            {
                case TPokerGameRemoteActivitySource pokerGameRemoteActivitySource:
                    return new PokerGameRemoteActivitySource(pokerGameRemoteActivitySource, server);
                case TClubGameRemoteActivitySource clubGame:
                    return new ClubGameRemoteActivitySource(clubGame, server);
                case TContestRemoteActivitySource contest:
                    return new ContestRemoteActivitySource(contest, server);
                case TGameSessionRemoteActivitySource gameSession:
                    return new GameSessionRemoteActivitySource(gameSession, server);
                case TPromotionRemoteActivitySource promotion:
                    return new PromotionRemoteActivitySource(promotion, server);
                case TTournamentRemoteActivitySource tournament:
                    return new TournamentRemoteActivitySource(tournament, server);
                case TGameBonusRemoteActivitySource gameBonus:
                    return new GameBonusRemoteActivitySource(gameBonus, server);
                default:
                    return new RemoteActivitySource(remoteActivitySource, server);
            }
        }

        #region BLReportBase impl
        public override string GetCaption()
        {
            return "Transfers & Activities History";
        }
        /// <summary>
        /// Names the PlayerLogin property by string, so this value must be updated if that property
        /// is renamed.
        /// </summary>
        public override string DefaultExplorer => "PlayerLogin";

        /// <summary>
        /// Bets, BonusBets, Wins, HouseRevenue, CompPoints, SitNgo and IsBoost are not in this
        /// list, although the row defines them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Date),
                nameof(Id),
                nameof(RemoteSystem),
                nameof(PlayerLogin),
                nameof(PlayerNickName),
                nameof(Activity),
                nameof(Amount),
                nameof(BonusAmount),
                nameof(RsAmount),
                nameof(RsBonusAmount),
                nameof(Source),
                nameof(Status),
                nameof(Comment)
            };
        }
        #endregion
    }
}
