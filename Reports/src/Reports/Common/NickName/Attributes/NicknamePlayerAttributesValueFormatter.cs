/*
 * Builds the visible cell text for a player nickname: coloured markers followed by the formatted
 * nickname. Each present attribute adds a TimedText holding a time and a marker. The list, the
 * format string "{1}  {0}" and the nickname are passed to the base class's CreateValue. Unlike the
 * tooltip, this adds a jackpot marker and keeps the raw ban and captcha dates without local-time
 * conversion.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes
{
    internal class NicknamePlayerAttributesValueFormatter : AttributesValueFormatter<NicknamePlayerAttributesValue>
    {
        public override string Format( NicknamePlayerAttributesValue value, BLReportBase context)
        {
            var prefixTexts = new List<TimedText>();

            // Adds a single marker however many software entries there are.
            if (value.ThirdPartySoft.Count > 0)
            {
                prefixTexts.Add(FormatThirdPartySoft());
            }

            if (value.Ban != null)
            {
                prefixTexts.Add(FormatBan(value.Ban, context.Constants));
            }

            if (value.Captcha != null)
            {
                var captchaTimedText = FormatCaptcha(value.Captcha, context.Constants);
                if (captchaTimedText != null)
                {
                    prefixTexts.Add(captchaTimedText);
                }
            }

            if (value.IsDisconnectionProtected)
            {
                prefixTexts.Add(FormatDisconnectionProtection());
            }

            if (value.JackpotPaid)
            {
                prefixTexts.Add(FormatJackpot());
            }

            var nickname = TournamentPlayerNickNameValueFormatter.Format(value.Nickname);
            return CreateValue(prefixTexts, "{1}  {0}", nickname);
        }

        private static TimedText FormatThirdPartySoft()
        {
            return new TimedText(DateTime.MinValue, ThirdPartySoftRed);
        }

        private static TimedText FormatBan(BLBanInfo ban, BLConstants constants)
        {
            // A tournament kick takes precedence over ban status. Otherwise an active ban gets the
            // red marker and any other status gets the gray one.
            var colour = ban.Type.Equals(constants.BanTypes.KickFromTournament) ? KickedRed : ban.Status.Equals(constants.BanStatuses.Active) ? BanRed : BanGray;
            // Uses the raw BanDate, not converted to local time as the tooltip does.
            return new TimedText(ban.BanDate, colour);
        }

        private static TimedText FormatCaptcha(BLCaptcha captcha, BLConstants constants)
        {
            var captchaDate = captcha.StartDate;

            if (captcha.Status.Equals(constants.CaptchaResults.Passed))
            {
                return new TimedText(captchaDate, CaptchaGreen);
            }

            if (captcha.Status.Equals(constants.CaptchaResults.Failed))
            {
                return new TimedText(captchaDate, CaptchaRed);
            }

            // Other captcha statuses produce no marker, and the caller skips the null.
            return null;
        }
    }
}
