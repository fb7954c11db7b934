/*
 * Extends the player-level game bonus exchange filter with face and player login criteria.
 * GetTransport creates a TGameBonusExchangeFilter and passes it to InitFilter. InitFilter sets
 * faces and playerLogin, then hands the same object to the base InitFilter, which adds the date
 * range, bonus id, wallets, initiator, ids, operation types and nickname. GetOrderProperties
 * places Face and PlayerLoginMask right after the date range.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [ClassVersion("1.0")]
    [Paging]
    class BLGameBonusExchangeFilter : BLGameBonusForPlayerExchangeFilter
    {
        protected BLGameBonusExchangeFilter(IServer server)
            : base(server)
        {
        }

        protected BLGameBonusExchangeFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {

        }

        protected BLGameBonusExchangeFilter()
        {
        }

        [CommonCategory]
        [DisplayText("Face")]
        public FaceFilter Face
        {
            get;
            set;
        }

        /// <summary>
        /// This login mask can also hold an uploaded list of logins, and its backing field carries
        /// a QueryFilterSelector for player logins.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.EXTENDED_WITH_SYMBOLS)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        public UploadFilterData<string> PlayerLoginMask
        {
            get;
            set;
        }

        public override object GetTransport()
        {
            TGameBonusExchangeFilter transport = new TGameBonusExchangeFilter();
            return InitFilter(transport);
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException for any other filter type; GetTransport always
            // passes a TGameBonusExchangeFilter.
            var transport = (TGameBonusExchangeFilter) baseFilter;
            transport.faces = TLConverter.PrepareNetworkNamesArray(Face);
            // A fresh TPlayerLogin is created on each call before SetUploadFilterData fills it
            // from PlayerLoginMask.
            transport.playerLogin = new TPlayerLogin();
            SetUploadFilterData(PlayerLoginMask, transport.playerLogin);
            // Delegating last lets the base fill its own fields on the object that already holds
            // faces and playerLogin.
            return base.InitFilter(transport);
        }

        public override string[] GetOrderProperties()
        {
            return new string[] {
                "DateRange", "Face", "PlayerLoginMask", "PlayerNicknameMask", "GameBonusID", "OperationTypes",  "Wallets", "InitiatorMask", 
                };
        }
    }
}
