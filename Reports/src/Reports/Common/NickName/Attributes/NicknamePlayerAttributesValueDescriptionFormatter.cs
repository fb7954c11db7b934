/*
 * Builds the HTML tooltip for a player's nickname cell. Each present attribute becomes a TimedText
 * that pairs a time with one line of text, and the base class's CreateTooltip combines these
 * entries. Ban and captcha lines carry their dates converted to local time. The software line uses
 * DateTime.MinValue and the disconnection line uses DateTime.MaxValue. Unlike the cell formatter,
 * no jackpot line is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes
{
    internal class NicknamePlayerAttributesValueDescriptionFormatter : AttributesValueDescriptionFormatter<NicknamePlayerAttributesValue>
    {
        public override string Format(NicknamePlayerAttributesValue value, BLReportBase context)
        {
            var timedTexts = new List<TimedText>();

            var thirdPartySoftId = value.ThirdPartySoft;

            // ThirdPartySoft is never null here, because the value constructor substitutes an
            // empty list.
            if (thirdPartySoftId.Count > 0)
            {
                timedTexts.Add(FormatThirdPartySoft(thirdPartySoftId, context.ServerDictionaries));
            }

            if (value.Ban != null)
            {
                timedTexts.Add(FormatBan(value.Ban, context.Constants));
            }

            if (value.Captcha != null)
            {
                var captchaTimedText = FormatCaptcha(value.Captcha, context.Constants);
                // Captcha statuses other than passed or failed yield null and add no line.
                if (captchaTimedText != null)
                {
                    timedTexts.Add(captchaTimedText);
                }
            }

            if (value.IsDisconnectionProtected)
            {
                timedTexts.Add(FormatDisconnectionProtection());
            }

            return CreateTooltip(timedTexts);
        }

        private static TimedText FormatThirdPartySoft( IEnumerable<BLBaseGUID> thirdPartySoftId, ServerDictionaries dictionaries)
        {
            var softNames = dictionaries.GetDictionary("DYID_THIRD_PARTY_SOFT");
            
            // Looks up a display name for each software GUID and sorts the names as strings. They
            // are joined with HTML line breaks after the marker, so each program gets its own
            // line.
            var names = thirdPartySoftId.Select(softId => softNames[softId]).OrderBy(value => value);
            // The entry time is DateTime.MinValue, the earliest possible value, because this line
            // has no date of its own.
            var row = new TimedText(DateTime.MinValue, ThirdPartySoft + " " + string.Join("<br>", names));
            return row;
        }

        private static TimedText FormatBan(BLBanInfo ban, BLConstants constants)
        {
            // Converts the ban date to local time once. The same value is printed with the short
            // time format "t" and stored as the entry time.
            var banDate = ValuePropertyFormatter<NicknamePlayerAttributesValue, BLReportBase, string>.GetLocalDateTime(ban.BanDate);
            string text;

            // Tournament kicks get the kick marker and no duration. Other bans show their minutes,
            // with a red marker when the ban status is active and a gray one otherwise.
            if (ban.Type.Equals(constants.BanTypes.KickFromTournament))
            {
                text = string.Format("{0:t} {1} was kicked", banDate, AttributesFormatter<NicknamePlayerAttributesValue>.KickedRed);
            }
            else
            {
                var colour = ban.Status.Equals(constants.BanStatuses.Active) ? BanRed : BanGray;
                // Example: an active 30-minute ban at 14:05 local time, in a 24-hour culture,
                // gives "14:05 <red marker> banned for 30 min".
                text = string.Format("{0:t} {1} banned for {2} min", banDate, colour, ban.Minutes);
            }

            return new TimedText(banDate, text);
        }

        private static TimedText FormatCaptcha(BLCaptcha captcha, BLConstants constants)
        {
            var captchaDate = ValuePropertyFormatter<NicknamePlayerAttributesValue, BLReportBase, string>.GetLocalDateTime(captcha.StartDate);
            string text = null;

            if (captcha.Status.Equals(constants.CaptchaResults.Passed))
            {
                text = string.Format("{0:t} {1} passed captcha", captchaDate, CaptchaGreen);
            }
            if (captcha.Status.Equals(constants.CaptchaResults.Failed))
            {
                text = string.Format("{0:t} {1} failed captcha", captchaDate, CaptchaRed);
            }

            // Text stays null for any status that matches neither constant, which makes the method
            // return null.
            if (text == null)
            {
                return null;
            }

            return new TimedText(captchaDate, text);
        }

        private static TimedText FormatDisconnectionProtection()
        {
            // DateTime.MaxValue is the latest possible time, because this entry has no date.
            return new TimedText(DateTime.MaxValue, DisconnectionProtected + " disconnected (protected)");
        }
    }
}
