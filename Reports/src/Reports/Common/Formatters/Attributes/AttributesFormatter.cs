using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes
{
    /// <summary>
    /// The coloured HTML markers of a player's attributes (third-party soft, ban, kick, captcha,
    /// disconnection protection, jackpot) and how a cell or a tooltip is made of them.
    /// </summary>
    public abstract class AttributesFormatter<TValue> : ValuePropertyFormatter<TValue, BLReportBase, string>
    {
        public const string ThirdPartySoft = "<b>[S]</b>";
        public const string ThirdPartySoftRed = "<color=red><b>[S]</b></color>";
        public const string BanBlack = "<b>[B]</b>";
        public const string BanRed = "<color=red><b>[B]</b></color>";
        public const string BanGray = "<color=gray><b>[B]</b></color>";
        public const string KickedBlack = "<b>[K]</b>";
        public const string KickedRed = "<color=red><b>[K]</b></color>";
        public const string CaptchaBlack = "<b>[C]</b>";
        public const string CaptchaGreen = "<color=green><b>[C]</b></color>";
        public const string CaptchaRed = "<color=red><b>[C]</b></color>";
        public const string DisconnectionProtected = "<color=blue><b>[D]</b></color>";
        public const string Jackpot = "<color=orange><b>[J]</b></color>";

        protected static TimedText FormatJackpot() => new TimedText(DateTime.MaxValue, Jackpot);

        protected static TimedText FormatDisconnectionProtection() => new TimedText(DateTime.MaxValue, DisconnectionProtected);

        /// <summary>
        /// The cell: {0} is the value, {1} the markers in time order; with no markers only the value.
        /// </summary>
        protected static string CreateValue(IEnumerable<TimedText> attributes, string format, object value)
        {
            var markers = string.Join(" ", attributes.OrderBy(text => text.Time).Select(text => text.Text));
            return markers.Length == 0 ? Convert.ToString(value) : string.Format(format, value, markers);
        }

        /// <summary>
        /// The tooltip: one line per entry in time order, null when there is none.
        /// </summary>
        protected static string CreateTooltip(IEnumerable<TimedText> lines)
        {
            var ordered = lines.OrderBy(text => text.Time).Select(text => text.Text).ToList();
            return ordered.Count == 0 ? null : string.Join("<br>", ordered);
        }
    }
}
