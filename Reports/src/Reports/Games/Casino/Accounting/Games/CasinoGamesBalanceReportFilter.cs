/*
 * Defines the filter for the casino games balance report, which lets the user pick faces and one
 * accountable casino wallet. GetTransport creates a TAccountingFilter and passes it through
 * InitFilter. InitFilter writes the face names and the selected wallet, then lets the base
 * AccountingFilter add its own settings. GetOrderProperties fixes the order in which the filter
 * fields are shown, with the inherited ReportPeriodWithTime last.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games
{
    [Serializable]
    [NoPaging]
    [ClassVersion("1.2")]
    class CasinoGamesBalanceReportFilter : AccountingFilter
    {
        #region Constructors

        protected CasinoGamesBalanceReportFilter(IServer server) : base(server) { }
        /// <summary>
        /// Deserialization constructor matching the ISerializable pattern required by the
        /// Serializable attribute; restoring state is left to the base class.
        /// </summary>
        protected CasinoGamesBalanceReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected CasinoGamesBalanceReportFilter() { }

        #endregion Constructors

        #region Filter Properties

        /// <summary>
        /// The selector attributes on the backing fields say how each value is picked: face names
        /// under the FACE_ACCOUNTING feature key, and a single wallet limited to accountable casino
        /// wallets.
        /// </summary>
        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        private FaceFilter faceNames;

        [CurrencySelector(WalletAttribute.Accountable, GameMetaType.Casino)]
        private WalletGroupedSingleSelector wallet;

        [FilterCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACE_ACCOUNTING)]
        public FaceFilter FaceNames
        {
            get => faceNames;
            set => faceNames = value;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get => wallet;
            set => wallet = value;
        }

        #endregion Filter Properties

        #region Public Methods

        public override object GetTransport()
        {
            var transport = new TAccountingFilter();
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// The cast requires a TAccountingFilter and throws InvalidCastException for any other
        /// transport type; own fields are written before the base call so base initialization runs
        /// on an already populated transport.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var transport = (TAccountingFilter)baseFilter;
            transport.faces = TLConverter.PrepareNetworkNamesArray(faceNames);
            transport.wallet = TLConverter.PrepareSelected(wallet);
            base.InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// ReportPeriodWithTime is not declared here and comes from the base filter, so it is
        /// listed after the two local fields.
        /// </summary>
        public override string[] GetOrderProperties() => [
                nameof(FaceNames),
                nameof(Wallet),
                nameof(ReportPeriodWithTime)
            ];

        #endregion Public Methods
    }
}
