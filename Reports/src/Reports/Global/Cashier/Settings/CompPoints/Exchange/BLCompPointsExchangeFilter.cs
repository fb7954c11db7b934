/*
 * Holds the filter for the comp points exchange report on top of the base date filter. The
 * criteria are faces, exchange types, wallets and a single exchange ID. GetTransport packs each
 * criterion into an array on the transport filter and then lets the base class add its own fields.
 * internalId is marked NonSerialized, so a serialized and restored filter comes back without an
 * exchange ID. It can be set either as a string through InternalId or directly through
 * SetInternalId.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using TLogicLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange
{
    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    internal class BLCompPointsExchangeFilter : BLDateFilter
    {
        [DictionarySelector("DYID_COMP_POINTS_EXCHANGE_TYPE", true)]
        private ListSelector types;

        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Excluded from serialization, so after the serialization constructor this field stays
        /// null until it is set again.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID internalId;
        private FaceFilter faces;

        protected BLCompPointsExchangeFilter(IServer server)
            : base(server)
        {
        }

        protected BLCompPointsExchangeFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLCompPointsExchangeFilter()
        {
        }

        public override object GetTransport()
        {
            // All four criteria are converted through extension helpers; wallets are first reduced
            // to the IDs of the selected wallets.
            TLogicLayer.TCompPointsExchangeFilter filter = new TLogicLayer.TCompPointsExchangeFilter()
            {
                faces = this.faces.PrepareNetworkNamesArray(),
                types = this.types.PrepareGUIDArray(),
                wallets = wallets.GetSelectedIds().PrepareGUIDArray(),
                internalId = this.internalId.PrepareGUIDArray()
            };

            // Called after the specific fields are set, so the base class fills in the fields it
            // owns on the same object.
            this.InitFilter(filter);

            return filter;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face
        {
            get { return faces; }
            set { faces = value; }
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector Types
        {
            get
            {
                return types;
            }
            set
            {
                types = value;
            }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get
            {
                return wallets;
            }
            set
            {
                wallets = value;
            }
        }

        [FilterCategory]
        [DisplayText("Exchange ID")]
        [EditMaskString(EditMaskKeys.ExchangeEntryIdMask)]
        public string InternalId
        {
            get
            {
                // Shown in the grid in the short string form rather than as a full GUID.
                return internalId.GuidToShortString();
            }
            set
            {
                // A null string clears the criterion; any other string is parsed by the BLBaseGUID
                // constructor.
                internalId = (value != null ? new BLBaseGUID(value) : null);
            }
        }

        /// <summary>
        /// Sets the ID from a GUID object directly, without the string round trip of the InternalId
        /// setter.
        /// </summary>
        public void SetInternalId(BLBaseGUID internalId)
        {
            this.internalId = internalId;
        }

        public override string[] GetOrderProperties()
        {
            return new string[]{
				"Date",
				"Face",
				"Types",
				"Wallets",
				"InternalId"
			};
        }
    }
}
