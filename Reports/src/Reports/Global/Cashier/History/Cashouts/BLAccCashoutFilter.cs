/*
 * Adds account-mask, face, player-attribute and favourite-game criteria to the cashout filter and
 * turns them into a TAccCashoutFilter transport for paged queries. GetTransport creates the
 * transport object. InitFilter then writes this class's fields into it and hands it to the base
 * InitFilter for the shared criteria. GetOrderProperties sets the order in which the filter fields
 * are listed, and that list includes fields declared in the base filter.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [Serializable]
    [ClassVersion("1.13"), Paging]
    internal class BLAccCashoutFilter : BLCashoutFilter
    {
        private string accountMask;
        private FaceFilter networkNames;

        public BLAccCashoutFilter(IServer server)
            : base(server)
        {
        }

        protected BLAccCashoutFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLAccCashoutFilter()
        {
        }

        [FilterCategory, DisplayText("User"), EditMaskString(EditMaskKeys.Ascii)]
        public string AccountMask
        {
            get { return accountMask; }
            set
            {
                accountMask = value;
            }
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast requires a TAccCashoutFilter. Any other TBaseFilter throws
            // InvalidCastException here.
            var filter = (TAccCashoutFilter)baseFilter;

            filter.accountMask = TLConverter.PrepareString(accountMask);
            filter.faces = TLConverter.PrepareNetworkNamesArray(networkNames);
            // Attribute states and favourite-game states are merged into the single
            // playerAttributes transport field by a converter created for this server.
            filter.playerAttributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States);

            // The base class runs after the subclass fields are set and fills the shared criteria
            // on the same object.
            return base.InitFilter(filter);
        }

        public override object GetTransport()
        {
            TBaseFilter result = new TAccCashoutFilter();
            // InitFilter fills the object in place, so the returned reference is not needed.
            InitFilter(result);
            return result;
        }

        [FilterCategory, DisplayText("Face")]
        public FaceFilter Network
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        [FilterCategory, DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory, DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        /// <summary>
        /// Wallets, CashoutId, InitiatorMask, Status and ReportPeriodWithTime come from the base
        /// filter. Only these names are listed, in this order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(ReportPeriodWithTime),
                nameof(Wallets),
                nameof(Network),
                nameof(CashoutId),
                nameof(AccountMask),
                nameof(InitiatorMask),
                nameof(Status),
                nameof(PlayerAttributes),
                nameof(FavoriteGame)
            };
        }
    }
}
