/*
 * Holds the user's currency and face choices for the casino games list and turns them into the
 * transport filter sent to the server. GetTransport converts the selected wallet ids and the face
 * names into arrays through TLConverter, then lets the base class fill its own part of the same
 * object. GetOrderProperties gives the order of the two filter properties, currency first.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    /// <summary>
    /// Filter of the casino games list: the games' currencies and faces; nothing chosen means all.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLGamesListFilter : BLReportBaseFilter
    {
        [GamesCurrencySelector]
        private WalletGroupedMultiSelector wallets;

        private FaceFilter faceNames;

        protected BLGamesListFilter()
        {
        }

        protected BLGamesListFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// The serialization constructor only passes the stored data to the base; this class reads
        /// nothing itself.
        /// </summary>
        protected BLGamesListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        public override object GetTransport()
        {
            var filter = new TGamesListFilter
            {
                wallets = TLConverter.PrepareGuidArray(wallets.GetSelectedIds()),
                faceNames = TLConverter.PrepareNetworkNamesArray(faceNames)
            };
            // InitFilter runs after the two arrays are set and fills the base part of the same
            // transport object.
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // These strings must match the property names exactly, since the properties are
            // referred to by name.
            return new[] { "Wallets", "FaceNames" };
        }
    }
}
