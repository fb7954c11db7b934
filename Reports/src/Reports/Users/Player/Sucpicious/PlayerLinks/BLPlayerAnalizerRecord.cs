/*
 * Builds one row of a player-link analysis report from a TPlayerAnalizerRecord. The constructor
 * converts the registration date, money values, the player and the conflicting player, then loads
 * suspicion ids into the inherited list that drives the base class's flag properties. Its own
 * properties add the player's name, a link to the conflicting player and a text form of the
 * account link, and GetOrderProperties returns the property names in a fixed order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerLinks
{
    [ClassVersion("1.10")]
    internal class BLPlayerAnalizerRecord : BLSuspiciousPlayerBase
    {
        private readonly BLPublicPlayerInfo conflictPlayer;


        protected BLPlayerAnalizerRecord(TPlayerAnalizerRecord record, IServer server)
            : base(record, server)
        {
            RegistrationDate = TLConverter.GetDateTime(record.registrationDate);
            Bonus = TLConverter.GetMoney(record.bonus);
            Balance = TLConverter.GetMoney(record.balance);
            // The player is wrapped directly with new BLPlayer, and both PlayerName and the
            // inherited PlayerAccount link read from this field.
            player = new BLPlayer(record.player, server);
            conflictPlayer = TLConverter.GetPublicPlayerInfo(record.conflictPlayer, server);

            // Runs after the other values are set; each id becomes a BLBaseGUID, and flag
            // properties such as FNPP test for it with Contains.
            AddSuspicions(record.suspicionsId);
        }

        /// <summary>
        /// Sets no values, so every field keeps its default until something assigns it.
        /// </summary>
        protected BLPlayerAnalizerRecord()
        {
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerName => player.IdentifyName;

        [CommonCategory]
        [DisplayText("Conflict player")]
        [ShowLinkButton]
        public PlayerExplorerLink ConflictPlayer
        {
            get
            {
                // A record with no conflicting player yields null rather than an empty link.
                if (conflictPlayer == null)
                    return null;

                return new PlayerExplorerLink(conflictPlayer, true);
            }
        }

        /// <summary>
        /// Hides the inherited PlayerAccount link with a string, produced by calling ToString on
        /// that link.
        /// </summary>
        public string PlayerAccount
        {
            get
            {
                return base.PlayerAccount.ToString();
            }
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "PlayerName",
                "ConflictPlayer",
                "RegistrationDate",
                "Balance",
                "Bonus",
                "FNPP",
                "IPP",
                "DPP",
                "APP"
            };
        }
    }
}
