/*
 * Holds the user's choices for the P2P transfer report of all players and packs them into a
 * TCommonPlayerTransfersFilter. The report period comes from the base filter, the player login and
 * statuses are its own, and the base's InitFilter runs on the filled transport before it is
 * returned.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    /// <summary>
    /// Filter of the P2P transfers of all players: the period, a player who sent or received, and
    /// the statuses.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLCommonPlayerTransfersFilter : BLDateWithPagingFilter
    {
        private string playerLogin;

        /// <summary>
        /// Statuses are chosen from the DYID_TRANSFER_STATUSES dictionary, the same one
        /// BLPlayerToPlayerTransfer uses to name a transfer's status.
        /// </summary>
        [DictionarySelector("DYID_TRANSFER_STATUSES", true)]
        private ListSelector statuses;

        protected BLCommonPlayerTransfersFilter() { }

        protected BLCommonPlayerTransfersFilter(IServer server) : base(server) { }

        protected BLCommonPlayerTransfersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Login)]
        public string PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        public override object GetTransport()
        {
            var filter = new TCommonPlayerTransfersFilter
            {
                datePeriod = TLConverter.PrepareDateRange(ReportPeriod),
                playerLogin = TLConverter.PrepareString(playerLogin),
                statuses = TLConverter.PrepareGUIDArray(statuses)
            };
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Order of the filter fields in the editor; the names must match the properties.
            return new[] { nameof(ReportPeriod), nameof(PlayerLogin), nameof(Statuses) };
        }
    }
}
