/*
 * Filter for players' game bonus exchanges, turned into a TGameBonusExchangeFilter for the
 * transport layer. Properties and selector fields hold what the user picks, and InitFilter copies
 * them onto the transport before calling the base InitFilter. Subclasses override InitFilter to
 * add their own fields and then delegate here. The game bonus id is stored as a BLBaseGUID but is
 * exposed and sent as a short string. The id list can be set only through the IGUIDListFilter
 * interface.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [ClassVersion("1.1")]
    [Paging]
    class BLGameBonusForPlayerExchangeFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Picker for external wallets. InitFilter calls GetSelectedIds on it, so it must be
        /// non-null by then.
        /// </summary>
        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Choices come from the DYID_GAME_BONUS_EXCHANGE_TYPE dictionary, the same one used to
        /// show OperationType in the result rows.
        /// </summary>
        [DictionarySelector("DYID_GAME_BONUS_EXCHANGE_TYPE", true)]
        private ListSelector operationTypes;

        /// <summary>
        /// Not serialized, so a saved and restored filter has no id list; only IGUIDListFilter.Ids
        /// fills it.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;
        private BLBaseGUID gameBonusId;

        protected BLGameBonusForPlayerExchangeFilter(IServer server)
            : base(server)
        {
        }

        protected BLGameBonusForPlayerExchangeFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {

        }

        protected BLGameBonusForPlayerExchangeFilter()
        {
        }

        [CommonCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DateRange
        {
            get;
            set;
        }

        [CommonCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.EXTENDED_WITH_SYMBOLS)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        public UploadFilterData<string> PlayerNicknameMask
        {
            get;
            set;
        }

        [CommonCategory]
        [DisplayText("Game bonus ID")]
        [EditMaskString(EditMaskKeys.GUID_SHORT)]
        public string GameBonusID
        {
            get
            {
                return BLHelper.GuidToShortString(gameBonusId);
            }
            set
            {
                // Null clears the id; any other text is parsed into a BLBaseGUID, and the getter
                // gives it back in short form.
                gameBonusId = value != null ? new BLBaseGUID(value) : null;
            }
        }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.EXTENDED_LOWERCASE)]
        [InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.System)]
        public string InitiatorMask
        {
            get;
            set;
        }

        [CommonCategory]
        [DisplayText("Operation type")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public ListSelector OperationTypes
        {
            get { return operationTypes; }
            set { operationTypes = value; }
        }

        #region IGUIDListFilter Members

        BLGUIDList IGUIDListFilter.Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        #endregion

        /// <summary>
        /// Sets the id directly from a BLBaseGUID and skips the string parsing done by the
        /// GameBonusID setter.
        /// </summary>
        public void SetGameBonusId(BLBaseGUID gameBonusId)
        {
            this.gameBonusId = gameBonusId;
        }

        public override object GetTransport()
        {
            TGameBonusExchangeFilter transport = new TGameBonusExchangeFilter();
            return InitFilter(transport);
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var transport = (TGameBonusExchangeFilter) baseFilter;

            transport.reportPeriod = TLConverter.PrepareDateRange(DateRange, false);
            // Reads the short string from GameBonusID rather than the field, so the id is
            // converted back from its short form.
            transport.gameBonusId = TLConverter.PrepareGuid(GameBonusID);
            transport.wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds());
            transport.initiatorMask = TLConverter.PrepareString(InitiatorMask);
            // True only for a case-insensitive match of "System": "system" gives true, while "Sys"
            // or null gives false. initiatorMask is still sent with the prepared text.
            transport.initiatorIsSystem = string.Equals(InitiatorMask, "System", StringComparison.OrdinalIgnoreCase);
            transport.idList = TLConverter.PrepareGUIDArray(ids);
            transport.operationTypes = TLConverter.PrepareGUIDArray(operationTypes);
            // A fresh TPlayerNickName is created on each call and then filled from
            // PlayerNicknameMask.
            transport.playerNickName = new TPlayerNickName();
            SetUploadFilterData(PlayerNicknameMask, transport.playerNickName);
            
            // The base InitFilter runs last, on the object that already holds all of these fields.
            return base.InitFilter(transport);
        }

        public override string[] GetOrderProperties()
        {
            return new string[] {
                "DateRange", "PlayerNicknameMask", "GameBonusID", "OperationTypes",  "Wallets", "InitiatorMask", 
                };
        }
    }
}
