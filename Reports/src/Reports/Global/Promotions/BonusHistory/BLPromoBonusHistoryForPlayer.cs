/*
 * Bonus history row used for a single player's report. It keeps everything from the base record
 * and adds the player as plain text. The constructor builds that text from the base Player link,
 * and the column order replaces the base ShortId and Player columns with PlayerName.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
    /// <summary>
    /// Report data item class for promotions bonus history of a player.
    /// </summary>
    [ClassVersion("1.6")]
    class BLPromoBonusHistoryForPlayer : BLPromoBonusHistoryRecord
    {
        #region Properties
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerName { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// Protected constructor. 
        /// </summary>
        /// <param name="transport">Transport object.</param>
        /// <param name="server">Server object.</param>
        protected BLPromoBonusHistoryForPlayer(TPromoBonusHistoryRecord transport, IServer server)
            : base(transport, server)
        {
            // This runs after the base constructor has set Player, so the link already exists; its
            // ToString gives the text that is shown.
            PlayerName = Player.ToString();
        }

        /// <summary>
        /// Protected constructor.
        /// </summary>
        protected BLPromoBonusHistoryForPlayer() { }
        #endregion //Constructors

        #region Methods
        public override string[] GetOrderProperties()
        {
            // Same as the base order except that ShortId is dropped and Player is replaced by the
            // text column PlayerName.
            return new[]
            {
                "Face",
                "Initiator",
                "Date",
                "BonusId",
                "PlayerName",
                "Affiliate",
                "PromoType",
                "BonusType",
                "Reward",
                "RecordType",
                "Comment"
            };
        }
        #endregion //Methods
    }
}
