/*
 * Holds the search criteria for the game bank adjustments report and turns them into a
 * TGamePotAdjustmentFilter for the transport layer. The UI edits the properties, and their
 * attributes give each one a category, a label and an edit mask. GetTransport copies every field
 * through a TLConverter helper and then lets the inherited InitFilter fill the shared filter parts
 * on the same object. GetOrderProperties gives the order in which the properties are shown.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments
{
    [Serializable]
    [ClassVersion("1.6")]
    [Paging]
    class BLGameBankAdjustmentsFilter : BLMultiCashTokensWalletFilter
    {
        #region Fields
        private string adminName;
        private string onwerName;
        private FaceFilter faceNames;
        /// <summary>
        /// Choices come from the DYID_JACKPOT_OWNER_TYPE dictionary, and the selected ids go out as
        /// a GUID array in GetTransport.
        /// </summary>
        [DictionarySelector("DYID_JACKPOT_OWNER_TYPE", true)]
        private ListSelector onwerTypes;
        private BLDateTimeRange datePeriod;
        #endregion

        #region Constructors & Destructor
        protected BLGameBankAdjustmentsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// This class reads nothing from si itself and leaves all restoring to the base
        /// constructor.
        /// </summary>
        protected BLGameBankAdjustmentsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLGameBankAdjustmentsFilter()
        {
        }
        #endregion

        public override object GetTransport()
        {
            // A new transport object is built on every call, so no value carries over from an
            // earlier request.
            TGamePotAdjustmentFilter transport = new TGamePotAdjustmentFilter();
            transport.creatorLogin = TLConverter.PrepareString(adminName);
            transport.ownerName = TLConverter.PrepareString(onwerName);
            transport.faceNames = TLConverter.PrepareNetworkNamesArray(faceNames);
            transport.ownerTypes = TLConverter.PrepareGUIDArray(onwerTypes);
            transport.dateRange = TLConverter.PrepareDateRange(datePeriod, false);
            // InitFilter runs after the report-specific fields are set, so it receives a partly
            // filled transport and adds the common filter data to that same object before it is
            // returned.
            InitFilter(transport);
            return transport;
        }

        #region Public Properties
        [FilterCategory]
        [DisplayText("Admin")]
        [EditMaskString(EditMaskKeys.EXTENDED_LOWERCASE)]
        public string AdminName
        {
            get { return adminName; }
            set { adminName = value; }
        }

        /// <summary>
        /// Initiator reads and writes the same adminName field as AdminName, so both labels edit
        /// one value, and that value goes out as creatorLogin.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.EXTENDED_LOWERCASE)]
        public string Initiator
        {
            get { return adminName; }
            set { adminName = value; }
        }

        [FilterCategory]
        [DisplayText("Bank owner type")]
        public ListSelector OnwerTypes
        {
            get { return onwerTypes; }
            set { onwerTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        [FilterCategory]
        [DisplayText("Bank owner name")]
        [EditMaskString(EditMaskKeys.EXTENDED_WITH_SYMBOLS)]
        public string OnwerName
        {
            get { return onwerName; }
            set { onwerName = value; }
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }
        #endregion


        /// <summary>
        /// Returns property names in display order as plain strings, which match the property names
        /// such as DatePeriod and OnwerTypes character for character.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {"DatePeriod", "Wallets", "AdminName", 
                "OnwerTypes", "OnwerName", "FaceNames", 
                };
        }
    }

}
