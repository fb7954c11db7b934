/*
 * Turns a transport exchange-rate record into a report row: its wallet, that wallet's currency
 * code, its face, and the list of allowed exchange types. Each allowed type's GUID is looked up in
 * the exchange type dictionary to get its display name. The result is ordered by type GUID through
 * a SortedDictionary. AllowedCompPointsExchangeType is the immutable value that holds each entry's
 * name, its all-levels flag and its level names.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using TLogicLayer = Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    public class AllowedCompPointsExchangeType
    {
        public AllowedCompPointsExchangeType(bool allPlayerLevel, string cpExchangeTypeString, IReadOnlyList<string> levels)
        {
            this.AllPlayerLevel = allPlayerLevel;
            this.CpExchangeTypeString = cpExchangeTypeString;
            this.Levels = levels;
        }

        public bool AllPlayerLevel { get; }

        public string CpExchangeTypeString { get; }

        /// <summary>
        /// Null when the transport entry had no level list.
        /// </summary>
        public IReadOnlyList<string> Levels { get; }
    }

    [ClassVersion("1.75")]
    internal class BLCompPointsExchangeRate : BLReportBase
    {
        protected BLCompPointsExchangeRate(TLogicLayer.TCompPointsExchangeRate transport, IServer server)
            : base(transport, server)
        {
            this.Wallet = transport.walletType.GetBaseGUID();
            // Wallet must be set first, because the currency code is looked up from it.
            CurrencyCode = SessionData.GetWalletCurrencyCode(this.Wallet);
            Face = transport.face;
            AllowedExchanges = GetAllowedExchanges(transport.allowedExchangeTypes);
		}

        protected BLCompPointsExchangeRate()
        {
        }

        private IReadOnlyList<AllowedCompPointsExchangeType> GetAllowedExchanges(TLogicLayer.TAllowedCompPointsExchangeType[] tAllowedCompPointsExchangeTypes)
        {
            IReadOnlyDictionary<BLBaseGUID, string> values = this.ServerDictionaries.GetDictionary("DYID_COMP_POINTS_EXCHANGE_TYPE");

            SortedDictionary<BLBaseGUID, AllowedCompPointsExchangeType> allowedExchanges = new SortedDictionary<BLBaseGUID, AllowedCompPointsExchangeType>();

            foreach (TLogicLayer.TAllowedCompPointsExchangeType transportAllowedCompPointsExchangeType in tAllowedCompPointsExchangeTypes)
            {
                BLBaseGUID cpExchangeType = transportAllowedCompPointsExchangeType.cpExchangeType.GetBaseGUID();
                // The dictionary indexer throws KeyNotFoundException if the transport holds a type
                // that is missing from the exchange type dictionary.
                AllowedCompPointsExchangeType allowedCompPointsExchangeType = this.GetAllowedExchange(values[cpExchangeType], transportAllowedCompPointsExchangeType);
                // Add throws ArgumentException if the same exchange type appears twice in the
                // transport array.
                allowedExchanges.Add(cpExchangeType, allowedCompPointsExchangeType);
            }

            // Values come out in key order, so rows list the allowed exchanges sorted by type GUID
            // rather than in transport order.
            return allowedExchanges.Values.ToList();
        }

        private AllowedCompPointsExchangeType GetAllowedExchange(string exchangeType, TLogicLayer.TAllowedCompPointsExchangeType allowedCompPointsExchangeType)
        {
            bool allPlayerLevel = allowedCompPointsExchangeType.allPlayerLevel;
            string cpExchangeTypeString = exchangeType;
            // The null-conditional operator keeps levels null when the transport has none;
            // otherwise each level is reduced to its name.
            List<string> levels = allowedCompPointsExchangeType.levels?.Select(levelName => levelName.name).ToList();

            return new AllowedCompPointsExchangeType(
                allPlayerLevel: allPlayerLevel, 
                cpExchangeTypeString: cpExchangeTypeString, 
                levels: levels);
        }

        public override string GetCaption()
        {
            return "Exchange Rates";
        }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Allowed exchanges")]
        public IReadOnlyList<AllowedCompPointsExchangeType> AllowedExchanges { get; }

        public BLBaseGUID Wallet { get; }

        public override string[] GetOrderProperties()
        {
            // The strings must match property names exactly; Wallet is not in this list.
            return new string[] {
				"Face",
                "CurrencyCode",
                "AllowedExchanges"
			};
        }
	}
}
