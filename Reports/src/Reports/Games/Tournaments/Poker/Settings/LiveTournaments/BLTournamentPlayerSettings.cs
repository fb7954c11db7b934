/*
 * Wraps a transport-layer tournament player record as a business object that exposes the player's
 * place, prize, knockout prize, knockout count and a link to the user. The constructor converts
 * every field once, using constants from the server's session cache. After that, the numeric and
 * money properties are plain read/write storage, while NickName builds a new link on each read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class BLTournamentPlayerSettings : BLBaseSMObject
    {
        private int? place;
        private readonly BLUser user;
        private Money prize;
        private Money knockoutPrize;
        private int knockoutCount;

        protected BLTournamentPlayerSettings(TTournamentPlayer obj, IServer server) : base(obj, server)
        {
            var constants = SessionDataCache.Instance[server].Constants.WalletPocket;
            // A place value of -1 is stored as null, meaning no place; for example, from = 3 gives
            // 3 and from = -1 gives null.
            place = obj.place.from == -1 ? null : obj.place.from;
            user = TLConverter.GetUser(obj.user, server);
            // The prize and the knockout bounty are both converted with the wallet pocket
            // constants read above and the same false flag.
            prize = TLConverter.GetMoney(obj.prize, constants, false);
            knockoutCount = obj.knockoutCount;
            knockoutPrize = TLConverter.GetMoney(obj.knockoutBounty, constants, false);
        }

        public int? Place
        {
            get { return place; }
            set { place = value; }
        }

        public Money Prize
        {
            get { return prize; }
            set { prize = value; }
        }

        public Money KnockoutPrize
        {
            get { return knockoutPrize; }
            set { knockoutPrize = value; }
        }

        public int KnockoutCount
        {
            get { return knockoutCount; }
            set { knockoutCount = value; }
        }

        public UserExplorerLink NickName
        {
            get
            {
                BLUserTypes userTypes = SessionDataCache.Instance[Server].Constants.UserTypes;
                // The second argument is true only when the user's type equals the Player
                // constant; any other user type passes false.
                return new UserExplorerLink(user, Equals(user.UserType, userTypes.Player));
            }
        }
    }
}
