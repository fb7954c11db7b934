/*
 * Bundles what a report shows next to a player's nickname: the nickname with an optional entry
 * number, ban and captcha records, jackpot and disconnection-protection flags, and third-party
 * software GUIDs. The cell formatter and the tooltip formatter in this folder both read it.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes
{
    internal class NicknamePlayerAttributesValue
    {
        public TournamentPlayerNickName Nickname { get; }
        public BLBanInfo Ban { get; }
        public BLCaptcha Captcha { get; }
        public bool JackpotPaid { get; }
        public bool IsDisconnectionProtected { get; }
        public IReadOnlyCollection<BLBaseGUID> ThirdPartySoft { get; }

        public NicknamePlayerAttributesValue(string nickname, BLBanInfo ban, BLCaptcha captcha, IReadOnlyCollection<BLBaseGUID> thirdPartySoft, bool jackpotPaid = false, bool isDisconnectionProtected = false, int? entry = null)
        {
            Nickname = new TournamentPlayerNickName(nickname, entry);
            Ban = ban;
            Captcha = captcha;
            JackpotPaid = jackpotPaid;
            IsDisconnectionProtected = isDisconnectionProtected;
            // A null argument is replaced by an empty list, so formatters can read Count without a
            // null check.
            ThirdPartySoft = thirdPartySoft ?? new List<BLBaseGUID>();
        }

        /// <summary>
        /// Accepts any sequence and copies it into a list. A null sequence stays null here and
        /// becomes empty in the main constructor.
        /// </summary>
        public NicknamePlayerAttributesValue(string nickname, BLBanInfo ban, BLCaptcha captcha, IEnumerable<BLBaseGUID> thirdPartySoft, bool jackpotPaid = false, bool isDisconnectionProtected = false, int? entry = null)
            : this(nickname, ban, captcha, thirdPartySoft?.ToList(), jackpotPaid, isDisconnectionProtected, entry)
        {
        }
    }
}
