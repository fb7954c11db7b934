/*
 * Report row for a contest participant. It builds on the shared base and copies the player's face,
 * alias and short id into columns, adds a player link and shows the contest name as its own
 * column. It also sets the report caption, makes the player column the default explorer target and
 * fixes the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    [ClassVersion("1.19")]
    internal class ContestParticipant : ContestParticipantReportBase
    {
        #region Constructors

        /// <summary>
        /// The base constructor runs first and sets User, which the lines below read, so User must
        /// be non-null here.
        /// </summary>
        protected ContestParticipant(TContestParticipant transport, IServer server)
            : base(transport, server)
        {
            this.UserLogin = new UserExplorerLink(this.User, true);
            // These values are copied once, so later changes to the user object are not reflected
            // in the row.
            this.Face = this.User.Face;
            this.Alias = this.User.Alias;
            this.ShortId = this.User.ShortId;
        }

        /// <summary>
        /// Leaves every property at its default value, including a null User.
        /// </summary>
        protected ContestParticipant()
        {
        }

        #endregion

        #region Properties

        [CommonCategory]
        [DisplayText("Contest name")]
        public string ContestNameString
        {
            // Shows the inherited ContestName in a column with its own category and display text.
            get { return this.ContestName; }
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Alias")]
        [DefaultHidden]
        public string Alias { get; }

        /// <summary>
        /// The "#" custom format prints no group separators, and a short id of zero prints as an
        /// empty string.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [DisplayFormatString("#########")]
        [DefaultHidden]
        public int? ShortId { get; }

        #endregion

        #region Methods

        public override string GetCaption()
        {
            return "Contests Participants Ranks";
        }

        public override string DefaultExplorer
        {
            // The player link column is named through nameof, so renaming the property keeps this
            // value correct.
            get { return nameof(this.UserLogin); }
        }

        #endregion

        public override string[] GetOrderProperties()
        {
            // A new array on every call lists the column order, mixing columns from the base class
            // with the ones declared here.
            return new string[]
                {
                    nameof(this.RegistrationDate),
                    nameof(this.CreatorLink),
                    nameof(this.ContestNameString),
                    nameof(this.UserLogin),
                    nameof(this.Face),
                    nameof(this.Alias),
                    nameof(this.ShortId),
                    nameof(this.Place),
                    nameof(this.Points),
                    nameof(this.Details),
                    nameof(this.FinalPrizes),
                    nameof(this.InstantPrizes),
                };
        }
    }
}
