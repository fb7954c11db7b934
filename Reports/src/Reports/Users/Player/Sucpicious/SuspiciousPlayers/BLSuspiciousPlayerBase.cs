/*
 * Holds the values shared by suspicious-player report rows: registration date, balance, bonus, the
 * player and a list of suspicion ids. Derived constructors set the values through protected
 * setters and the player field, then call AddSuspicions. After that, each boolean flag property
 * answers whether its constant from Constants.Suspicions is in the list. PlayerAccount wraps the
 * current player in a new link on every read, and GetCaption gives a fixed title.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
    internal abstract class BLSuspiciousPlayerBase : BLReportBase
    {
        /// <summary>
        /// Widths passed to ColumnWidth: 60 for the two full-name flags, 53 for most other flags
        /// and 50 for PB.
        /// </summary>
        private const int COLUMN_WIDTH = 60;
        private const int COLUMN_WIDTH1 = 53;
        private const int COLUMN_WIDTH2 = 50;
        /// <summary>
        /// Filled only through AddSuspicions. The flags only test membership, so the order of ids
        /// does not matter and duplicate ids leave every flag unchanged.
        /// </summary>
        private readonly ICollection<BLBaseGUID> suspicionsIds = new List<BLBaseGUID>();
        private Money balance;
        private Money bonus;
        /// <summary>
        /// Protected so derived constructors can assign it; PlayerAccount and the derived display
        /// properties read it.
        /// </summary>
        protected BLPlayer player;
        private DateTime registrationDate;

        protected BLSuspiciousPlayerBase(TBaseTransportObject trObj, IServer server)
            : base(trObj, server)
        {
        }

        protected BLSuspiciousPlayerBase()
        {
        }

        /// <summary>
        /// Appends rather than replaces, so a second call merges both sets. A null sequence makes
        /// the foreach throw NullReferenceException, and an empty one leaves every flag false.
        /// </summary>
        protected void AddSuspicions(IEnumerable<TGuid> suspicionsId)
        {
            foreach (var idItem in suspicionsId)
                suspicionsIds.Add(new BLBaseGUID(idItem));
        }

        #region Отображаемые публичные свойства

        [DescriptionText("Player account")]
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerAccount => new PlayerExplorerLink(player);

        [CommonCategory]
        [DisplayText("Registration date")]
        [DisplayFormatString("G")]
        public DateTime RegistrationDate
        {
            get { return registrationDate; }
            // Setters are protected, so only derived classes fill these values; readers see the
            // type defaults until then.
            protected set { registrationDate = value; }
        }

        [CommonCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.Decimal)]
        public Money Balance
        {
            get { return balance; }
            protected set { balance = value; }
        }

        [CommonCategory]
        [DisplayText("BM")]
        [EditMaskString(EditMaskKeys.Decimal)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money Bonus
        {
            get { return bonus; }
            protected set { bonus = value; }
        }

        [CommonCategory]
        [DisplayText("FNPP (Full name between\n player and player)")]
        [ColumnWidth(COLUMN_WIDTH)]
        [Feature(FeatureKeys.SUSPICION_P2P_FULLNAME)]
        public bool FNPP => suspicionsIds.Contains(Constants.Suspicions.FNPP);

        [CommonCategory]
        [DisplayText("IPP (IP address between\n player and player)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_P2P_IP)]
        public bool IPP => suspicionsIds.Contains(Constants.Suspicions.IPP);

        [CommonCategory]
        [DisplayText("IDPP (Iovation device between\n player and player)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_P2P_IOVATION_DEVICE)]
        public bool DPP => suspicionsIds.Contains(Constants.Suspicions.DPP);

        [CommonCategory]
        [DisplayText("FDB (First deposit\n too big)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_PLAYER_FIRSTDEPOSIT)]
        public bool FDB => suspicionsIds.Contains(Constants.Suspicions.FDB);

        [CommonCategory]
        [DisplayText("BBP (Big\n payouts/bets)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_PLAYER_BETPAYOUT)]
        public bool BBP => suspicionsIds.Contains(Constants.Suspicions.BBP);

        [CommonCategory]
        [DisplayText("EPA (Email between\n player and affiliate)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_P2A_EMAIL)]
        public bool EPA => suspicionsIds.Contains(Constants.Suspicions.EPA);

        [CommonCategory]
        [DisplayText("PB (Player's personal information\n and black list record)")]
        [ColumnWidth(COLUMN_WIDTH2)]
        [Feature(FeatureKeys.SUSPICION_PLAYER_BLACKLIST)]
        public bool PB => suspicionsIds.Contains(Constants.Suspicions.PB);
        
        [CommonCategory]
        [DisplayText("APP (Address between\n player and player)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_P2P_ADDRESS)]
        public bool APP => suspicionsIds.Contains(Constants.Suspicions.APP);

        [CommonCategory]
        [DisplayText("APA (Address between\n player and affiliate)")]
        [ColumnWidth(COLUMN_WIDTH1)]
        [Feature(FeatureKeys.SUSPICION_P2A_ADDRESS)]
        public bool APA => suspicionsIds.Contains(Constants.Suspicions.APA);

        [CommonCategory]
        [DisplayText("FNPA (Full name between\n player and affiliate)")]
        [ColumnWidth(COLUMN_WIDTH)]
        [Feature(FeatureKeys.SUSPICION_P2A_FULLNAME)]
        public bool FNPA => suspicionsIds.Contains(Constants.Suspicions.FNPA);

        #endregion

        /// <summary>
        /// Neither derived row class in this document overrides this, so both report this caption.
        /// </summary>
        public override string GetCaption()
        {
            return "Suspicious Player";
        }
    }
}
