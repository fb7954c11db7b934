/*
 * Models and renders a hand's player attributes: bans and tournament kicks, captchas, third-party
 * software, disconnection protection and a jackpot flag, all keyed by the hand number.
 * HandPlayerAttributesValue carries these lists. Two formatters read the same value for the cell:
 * one builds compact markers and the other builds per-player tooltip lines, each as TimedText
 * entries handed to its base class. The descriptor registers both formatters and marks their
 * output as HTML. The transport converter turns server records into PlayerThirdPartySoft by
 * resolving software ids to display names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes
{
    internal class HandPlayerAttributesPropertyDescriptor : ReportPropertyDescriptor<HandPlayerAttributesValue>
    {
        public HandPlayerAttributesPropertyDescriptor()
        {
            // The formatters emit markup such as <b> and <br>, so both the cell value and its
            // description are flagged as HTML.
            this.HasValueFormatter<HandPlayerAttributesValueFormatter>();
            AsHtml();
            this.HasValueDescriptionFormatter<HandPlayerAttributesValueDescriptionFormatter>();
            AsValueDescriptionHtml();
        }
    }
    
    internal class HandPlayerAttributesValue : ReportValue<long>
    {
        /// <summary>
        /// Null lists are replaced with empty ones. This lets both formatters call Any() and
        /// Select() on every property without null checks.
        /// </summary>
        public HandPlayerAttributesValue(long handNumber, IReadOnlyList<BLBanInfo> bans, IReadOnlyList<BLCaptcha> captchas, IReadOnlyList<PlayerThirdPartySoft> thirdPartySoft, IReadOnlyList<string> disconnectionProtectedPlayers = null, bool jackpotPaid = false) : base(handNumber)
        {
            Bans = bans ?? new List<BLBanInfo>();
            Captchas = captchas ?? new List<BLCaptcha>();
            ThirdPartySoft = thirdPartySoft ?? new List<PlayerThirdPartySoft>();
            DisconnectionProtectedPlayers = disconnectionProtectedPlayers ?? new List<string>();
            JackpotPaid = jackpotPaid;
        }
        public IReadOnlyList<BLBanInfo> Bans { get; }
        public IReadOnlyList<BLCaptcha> Captchas { get; }
        public IReadOnlyList<PlayerThirdPartySoft> ThirdPartySoft { get; }
        public IReadOnlyList<string> DisconnectionProtectedPlayers { get; }
        public bool JackpotPaid { get; }
    }


    internal class HandPlayerAttributesValueDescriptionFormatter : AttributesValueDescriptionFormatter<HandPlayerAttributesValue>
    {
        /// <summary>
        /// Builds one tooltip line per item: per player for third-party software and disconnection
        /// protection, per ban or kick, and per captcha that passed or failed. JackpotPaid does not
        /// appear here; only the cell value formatter shows it.
        /// </summary>
        public override string Format(HandPlayerAttributesValue handPlayerAttributes, Base.BLReportBase context)
        {
            var tooltips = new List<TimedText>();

            if (handPlayerAttributes.ThirdPartySoft.Any())
            {
                tooltips.AddRange(handPlayerAttributes.ThirdPartySoft.Select(FormatThirdPartySoft));
            }

            if (handPlayerAttributes.Bans.Any())
            {
                tooltips.AddRange(handPlayerAttributes.Bans.Select(ban => FormatBan(ban, context.Constants)));
            }

            if (handPlayerAttributes.Captchas.Any())
            {
                // FormatCaptcha returns null for any status other than Passed or Failed. Those
                // captchas are dropped here rather than shown as empty lines.
                tooltips.AddRange(handPlayerAttributes.Captchas.Select(captcha => FormatCaptcha(captcha, context.Constants.CaptchaResults)).Where(tooltip => tooltip != null));
            }

            if (handPlayerAttributes.DisconnectionProtectedPlayers.Any())
            {
                tooltips.AddRange(handPlayerAttributes.DisconnectionProtectedPlayers.Select(FormatDisconnectionProtection));
            }

            return CreateTooltip(tooltips);
        }

        private static TimedText FormatThirdPartySoft(PlayerThirdPartySoft player)
        {
            var playerName = $"<b>{player.Nickname}</b>";
            var softNames = string.Join("<br>", player.SoftNames);
            // Third-party software has no event time of its own, so the entry carries
            // DateTime.MinValue, the earliest possible time. The player's software names are
            // joined with <br>, one per line.
            return new TimedText(DateTime.MinValue, $"{ThirdPartySoft} {playerName} {softNames}");
        }

        private static TimedText FormatBan(BLBanInfo ban, BLConstants constants)
        {
            var banDateTime = GetLocalDateTime(ban.BanDate);
            var playerName = FormatNickName(ban.Nickname);
            string message;
            // Tournament kicks get their own wording and no duration. All other ban types show
            // their minutes and are red when Active, gray otherwise.
            if(ban.Type.Equals(constants.BanTypes.KickFromTournament))
            {
                message = $"{banDateTime:t} {KickedRed} {playerName} was kicked";
            }
            else
            {
                var status = ban.Status.Equals(constants.BanStatuses.Active) ? BanRed : BanGray;
                message = $"{banDateTime:t} {status} {playerName} banned for {ban.Minutes} min";
            }

            return new TimedText(banDateTime, message);
        }

        private static TimedText FormatCaptcha(BLCaptcha captcha, BLCaptchaResults captchaResults)
        {
            var captchaDateTime = GetLocalDateTime(captcha.StartDate);
            var playerName = FormatNickName(captcha.Nickname);

            string message = null;
            if (captcha.Status.Equals(captchaResults.Passed))
            {
                message = $"{captchaDateTime:t} {CaptchaGreen} {playerName} passed captcha";
            }
            else if (captcha.Status.Equals(captchaResults.Failed))
            {
                message = $"{captchaDateTime:t} {CaptchaRed} {playerName} failed captcha";
            }

            if (message == null)
            {
                return null;
            }

            return new TimedText(captchaDateTime, message);
        }

        /// <summary>
        /// Disconnection protection also has no time of its own and is stamped DateTime.MaxValue,
        /// the latest possible time.
        /// </summary>
        private static TimedText FormatDisconnectionProtection(string player)
        {
            var playerName = $"<b>{player}</b>";
            return new TimedText(DateTime.MaxValue, $"{DisconnectionProtected} {playerName} disconnected (protected)");
        }

        private static string FormatNickName(string nickName) => $"<b>{nickName}</b>";
    }

    internal class HandPlayerAttributesValueFormatter : AttributesValueFormatter<HandPlayerAttributesValue>
    {
        /// <summary>
        /// Builds compact markers rather than per-player text: at most one third-party marker, up
        /// to two ban markers, one captcha marker, one disconnection marker and one jackpot marker.
        /// These are passed with the hand number to CreateValue using the "{1}  {0}" pattern.
        /// </summary>
        public override string Format(HandPlayerAttributesValue value, Base.BLReportBase context)
        {
            var attributes = new List<TimedText>();
            if (value.ThirdPartySoft.Any())
            {
                attributes.Add(FormatThirdPartySoft());
            }

            if (value.Bans.Any())
            {
                attributes.AddRange(FormatBans(value.Bans, context.Constants));
            }

            if (value.Captchas.Any())
            {
                attributes.Add(FormatCaptcha(value.Captchas));
            }

            if (value.DisconnectionProtectedPlayers.Any())
            {
                attributes.Add(FormatDisconnectionProtection());
            }

            if (value.JackpotPaid)
            {
                attributes.Add(FormatJackpot());
            }

            return CreateValue(attributes, "{1}  {0}", value.Value);
        }

        private static TimedText FormatThirdPartySoft() => new TimedText(DateTime.MinValue, ThirdPartySoft);

        /// <summary>
        /// Bans are split into ordinary bans and tournament kicks, each giving at most one marker.
        /// For example, bans at 10:05 and 10:02 plus a kick at 10:07 yield BanBlack at 10:02 and
        /// KickedBlack at 10:07.
        /// </summary>
        private static IReadOnlyList<TimedText> FormatBans(IReadOnlyList<BLBanInfo> bans, BLConstants constants)
        {
            var tooltips = new List<TimedText>();

            var tournamentKick = constants.BanTypes.KickFromTournament;
            var banTT = GetBanAttribute(bans, ban => !ban.Type.Equals(tournamentKick), BanBlack);
            if (banTT != null)
            {
                tooltips.Add(banTT);
            }

            var kickTT = GetBanAttribute(bans, ban => ban.Type.Equals(tournamentKick), KickedBlack);
            if (kickTT != null)
            {
                tooltips.Add(kickTT);
            }

            return tooltips;
        }

        private static TimedText GetBanAttribute(IReadOnlyList<BLBanInfo> bans, Func<BLBanInfo, bool> predicate, string value)
        {
            // Returns null when no ban matches the predicate, so FormatBans adds a marker only for
            // categories that are present. Otherwise the marker takes the earliest BanDate in the
            // category.
            var selectedBans = bans.Where(predicate).ToList();
            if (!selectedBans.Any())
            {
                return null;
            }

            var minTime = selectedBans.Min(ban => ban.BanDate);
            return new TimedText(minTime, value);
        }

        private static TimedText FormatCaptcha(IReadOnlyList<BLCaptcha> captchas)
        {
            // Min would throw on an empty list, but Format calls this only after Captchas.Any().
            // Unlike the tooltip, captchas of every status count toward the earliest start date.
            var minStartDate = captchas.Min(captcha => captcha.StartDate);
            return new TimedText(minStartDate, CaptchaBlack);
        }
    }

    public class PlayerThirdPartySoft
    {
        public PlayerThirdPartySoft(string nickname, IReadOnlyCollection<string> softNames)
        {
            Nickname = nickname;
            SoftNames = softNames;
        }

        public string Nickname { get; }
        public IReadOnlyCollection<string> SoftNames { get; }
    }

    public static class PlayerThirdPartySoftTransportConverter
    {
        public static IReadOnlyList<PlayerThirdPartySoft> Create(this TransportLayer.TPlayerThirdPartySoft[] thirdPartySoft, BizLogic.IServer server)
        {
            // A null transport array yields an empty list rather than null.
            return thirdPartySoft == null 
                ? new List<PlayerThirdPartySoft>() 
                : thirdPartySoft.Select(player => Create(player, server)).ToList();
        }

        private static PlayerThirdPartySoft Create(this TransportLayer.TPlayerThirdPartySoft thirdPartySoft, BizLogic.IServer server)
        {
            // Each software id is resolved through the DYID_THIRD_PARTY_SOFT dictionary for the
            // given server. The names are then sorted, so the tooltip lists them alphabetically
            // regardless of id order.
            var result =thirdPartySoft.soft.Select(id => TLConverter.GetDictionaryValueByKey("DYID_THIRD_PARTY_SOFT", id, server))
                .OrderBy(name => name).ToList();
            return new PlayerThirdPartySoft(thirdPartySoft.nickname, result);
        }
    }
}
