/*
 * Holds one read-only row describing a single award given to a player: the player, the medal name,
 * the grantee, the date and a comment. The constructor turns the transport's player id into a
 * BLGUID and uses it twice: once inside a PlayerExplorerLink that shows the player's login, and
 * once as ContextId for INewContextObject. GetOrderProperties gives the column order, with the
 * player link first.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [ClassVersion("1.0")]
    class BLPlayerAward : BLReportBase, INewContextObject
    {
        readonly BLGUID playerGuid;
        readonly PlayerExplorerLink playerLink;
        readonly string medalName;
        readonly string granteeName;
        readonly DateTime date;
        readonly string comment;

        protected BLPlayerAward(TPlayerAward award, IServer server)
            : base(award, server)
        {
            // The converted id is kept in a field because both the link and ContextId need it.
            playerGuid = TLConverter.GetGUID(server, award.playerId);
            string playerLogin = award.playerLogin;
            // The link is built from the already converted id and the login, so it shows the login
            // and carries the player's id.
            playerLink = new PlayerExplorerLink(playerGuid, playerLogin, true);
            medalName = award.medalName;
            granteeName = award.granteeName;
            // The transport date is turned into a DateTime once, here, and Date returns that
            // stored value.
            date = award.date.GetDateTime();
            comment = award.comment;
        }

        protected BLPlayerAward()
        {
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton()]
        public PlayerExplorerLink PlayerLink
        {
            get { return playerLink; }
        }

        [CommonCategory]
        [DisplayText("Medal")]
        public string Medal
        {
            get { return medalName; }
        }

        [CommonCategory]
        [DisplayText("Grantee")]
        public string Grantee
        {
            get { return granteeName; }
        }

        [CommonCategory]
        [DisplayText("Date")]
        public DateTime Date
        {
            get { return date; }
        }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment
        {
            get { return comment; }
        }

        /// <summary>
        /// Returns the player's id, not the award's, so the context this row opens is the awarded
        /// player.
        /// </summary>
        public BLGUID ContextId
        {
            get { return playerGuid; }
        }

        public override String GetCaption()
        {
            return "Player award";
        }

        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                //Common
                "PlayerLink",
                "Medal",
                "Grantee",
                "Date",
                "Comment"
            };
        }
    }
}
