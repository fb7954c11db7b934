/*
 * Builds the filter for a remote games report: a reporting period with time comes from the base
 * class, and this class adds currency wallets, remote games and an enabled status. GetTransport
 * turns the user's choices into a TRemoteGamesFilter. The chosen wallets also decide which remote
 * game ids are sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    [Serializable]
    [NoPaging]
    [ClassVersion("1.0")]
    class BLRemoteGamesFilter : BLRepPeriodWithTimeFilter
    {
        RemoteGamesFilter remoteGames;

        /// <summary>
        /// The Selected value of this selector becomes the transport's enabled flag.
        /// </summary>
        [BooleanSelector(enabledMessage:"Enabled", disabledMessage:"Disabled")]
        BooleanSelector status;

        /// <summary>
        /// Limits the currency choices to accountable wallets for the remote game type.
        /// </summary>
        [CurrencySelector(walletType:  WalletAttribute.Accountable, gameType: GameMetaType.Remote)]
        WalletGroupedMultiSelector wallets;

        protected BLRemoteGamesFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor needed by the Serializable attribute; it passes the stream
        /// to the base.
        /// </summary>
        protected BLRemoteGamesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLRemoteGamesFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Remote game")]
        [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
        public RemoteGamesFilter RemoteGames
        {
            get { return remoteGames; }
            set { remoteGames = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public BooleanSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        public override object GetTransport()
        {
            // This local hides the field of the same name. It is read once, so the wallet ids and
            // the game ids both come from one selection.
            List<BLBaseGUID> wallets = Wallets.GetSelectedIds();

            var filter = new TRemoteGamesFilter
            {
                wallets = TLConverter.PrepareGUIDArray(wallets),
                remoteGameIds = TLConverter.PrepareGuidArray(remoteGames.GetGameIds(wallets)),
                enabled = status.Selected
            };

            // Runs after the remote-game fields are set, so the base class gets the filled
            // transport before it is returned.
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// Sets the order of the filter properties, with the inherited period first.
        /// </summary>
        public override string[] GetOrderProperties() =>
            new string[] {
                nameof(ReportPeriodWithTime),
                nameof(Wallets),
                nameof(Status),
                nameof(RemoteGames)
            };
    }
}
