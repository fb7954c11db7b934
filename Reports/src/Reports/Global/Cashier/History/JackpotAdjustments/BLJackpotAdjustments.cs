/*
 * Models one jackpot (game pot) adjustment as a report row, plus the filter that requests such
 * rows. The row's constructor converts a TGamePotAdjustment transport object, mostly through
 * TLConverter helpers, into read-only fields. Display properties expose those fields, and
 * GetOrderProperties sets their column order. The filter keeps user-entered criteria in private
 * fields behind filter-category properties. GetTransport packs them into a
 * TGamePotAdjustmentFilter and hands it to the base class's InitFilter before returning it.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments {
    [ClassVersion("1.10")]
    class BLJackpotAdjustments : BLReportBase {

        /// <summary>
        /// Player user type, captured once per row so AdminName can decide which kind of link to
        /// build for the creator.
        /// </summary>
        private readonly BLBaseGUID userType_Player;
        /// <summary>
        /// Shared resource text used as the link caption when the creator carries no user type.
        /// </summary>
        private static readonly string HOUSE = Resources.HOUSE;
        private readonly string face;
        private readonly string jackpotName;
        private readonly BLGamer creator;
        private readonly DateTime changeDate;
        /// <summary>
        /// Left at its default for deviation-odds and setting-change adjustments, because the
        /// constructor only assigns it for other types.
        /// </summary>
        private readonly Money amount;
        private readonly TypesSelector type;
        private readonly string currencyCode;

        public BLBaseGUID MachineId { get; }
        public Int64? RoundNumber { get; }
        public BLBaseGUID TournamentType { get; }
        public BLBaseGUID TournamentId { get; }
        public BLGamer Creator { get { return creator; } }

        protected BLJackpotAdjustments() {
        }

        protected BLJackpotAdjustments(TGamePotAdjustment transport, IServer server)
            : base(transport, server) {

            userType_Player = Constants.UserTypes.Player;

            creator = TLConverter.GetGamer(transport.creator, server);
            changeDate = TLConverterBase.GetDateTime(transport.date);
            // Must be set before the amount check and the Details link flag below, since both read
            // type.Selected.
            type = TLConverter.GetTypesSelector("DYID_GAME_POT_ADJUSTMENT_TYPE", server, transport.type);

            var adjustmentType = Constants.GameAdjustmentType;
            if (!type.Selected.Equals(adjustmentType.DeviationOdds) && !type.Selected.Equals(adjustmentType.SettingChange)) {
                amount = TLConverter.GetMoney(transport.amount, false);
            }
            // A null or empty face becomes "General"; any other value goes through PrepareString.
            face = string.IsNullOrEmpty(transport.face) ? "General" : TLConverter.PrepareString(transport.face);
            jackpotName = transport.potName;

            MachineId = TLConverterBase.GetBaseGUID(transport.machineId);
            RoundNumber = transport.roundNumber;

            TournamentType = TLConverterBase.GetBaseGUID(transport.tournamentType);
            TournamentId = TLConverterBase.GetBaseGUID(transport.tournamentGuid);

            // The currency code comes from the per-server session cache, keyed by the transport
            // moneyType wrapped in a BLBaseGUID.
            currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.moneyType));

            var detail = StringUtils.ReplaceEndsOfLines(transport.details);
            // && binds tighter than ||, so this reads as ((Winning and both tournament IDs
            // present) or MachineId present) and RoundNumber present. For example, a row with a
            // MachineId and RoundNumber 42 shows the button whatever its type. A Winning row with
            // both tournament IDs but no round number does not.
            var showBut = (Constants.GameAdjustmentType.Winning.Equals(type.Selected) && TournamentType != null && TournamentId != null || MachineId != null) && RoundNumber.HasValue;
            // Details pairs the detail text, with its line ends replaced, with the flag that
            // enables the "Hands" link button.
            Details = new LinkValue(detail, showBut);
        }

        /// <summary>
        /// A null creator gives no link, and a creator without a user type gives a HOUSE link.
        /// Otherwise the link targets the creator, with the flag true only when the creator's user
        /// type equals the player type.
        /// </summary>
        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public GamerExplorerLink AdminName => creator == null ? null : creator.UserType == null 
                ? new GamerExplorerLink(HOUSE) 
                : new GamerExplorerLink(creator, creator.UserType.Equals(userType_Player));

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => face;

        [CommonCategory]
        [DisplayText("Jackpot name")]
        public string JackpotName => jackpotName;

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.NumericStringRulesDecimalSeparatorNegativeValue)]
        public Money Amount => amount;

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime ChangeDate => changeDate;

        [CommonCategory]
        [DisplayText("Type operation")]
        public TypesSelector Type => type;

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)] 
        public string MoneyType => currencyCode;

        [CommonCategory]
        [DisplayText("Details")]
        [EditMaskString(EditMaskKeys.NumericStringRulesDecimalSeparatorNegativeValue), MemoString()]
        [ShowLinkButton("Hands")]
        public LinkValue Details { get; }

        public override string GetCaption() {
            return "Jackpots History";
        }

        /// <summary>
        /// Column order for the row; each string must match a property name here, so renaming a
        /// property means updating this list.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "AdminName",
                "Type",
                "ChangeDate",
                "Face",
                "JackpotName",
                "MoneyType",
                "Amount",
                "Details"
            };
        }
    }
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    class BLJackpotAdjustmentsFilter : BLMultiCashTokensWalletFilter {

        private string adminName;
        private BLDateTimeRange datePeriod;
        private FaceFilter faceNames;
        private string jackpotName;
        /// <summary>
        /// Options come from DYID_JACKPOT_ADJUSTMENT_TYPE, a different dictionary from the
        /// DYID_GAME_POT_ADJUSTMENT_TYPE one the row uses to resolve its type.
        /// </summary>
        [DictionarySelector("DYID_JACKPOT_ADJUSTMENT_TYPE", true)]
        private ListSelector types;
        [DictionarySelector("SYNTH_JACKPOT_TYPE", true)]
        private ListSelector jackpotType;

        protected BLJackpotAdjustmentsFilter() {
        }

        protected BLJackpotAdjustmentsFilter(IServer server)
            : base(server) {
        }

        /// <summary>
        /// Deserialization constructor; it only forwards to the base and reads nothing into this
        /// class's fields itself.
        /// </summary>
        protected BLJackpotAdjustmentsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) {
        }

        /// <summary>
        /// Each criterion maps to one transport field: adminName to creatorLogin, faceNames to a
        /// network-name array, and both selectors to GUID arrays. The filter is then passed to
        /// InitFilter so whatever the base sets lands on the same object.
        /// </summary>
        public override Object GetTransport() {

            var transportFilter = new TGamePotAdjustmentFilter {
                creatorLogin = TLConverter.PrepareString(adminName),
                dateRange = TLConverter.PrepareDateRange(datePeriod, false),
                faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
                name = TLConverter.PrepareString(jackpotName),
                types = TLConverter.PrepareGUIDArray(types),
                jackpotTypes = TLConverter.PrepareGUIDArray(jackpotType)
            };

            InitFilter(transportFilter);

            return transportFilter;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames {
            get { return faceNames; }
            set { faceNames = value; }
        }

        [FilterCategory]
        [DisplayText("Jackpot name")]
        [EditMaskString(EditMaskKeys.NumericStringRules)]
        public string JackpotName {
            get { return jackpotName; }
            set { jackpotName = value; }
        }

        [FilterCategory]
        [DisplayText("Type operation")]
        public ListSelector Types {
            get { return types; }
            set { types = value; }
        }

        /// <summary>
        /// Backed by adminName, which GetTransport sends as creatorLogin.
        /// </summary>
        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.WedgeStringRules)]
        public string Initiator {
            get { return adminName; }
            set { adminName = value; }
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod {
            get { return datePeriod; }
            set { datePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Jackpot type")]
        public ListSelector JackpotType {
            get { return jackpotType; }
            set { jackpotType = value; }
        }

        /// <summary>
        /// Filter field order, date period first; the strings must match property names.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "DatePeriod",
                "Wallets",
                "FaceNames",
                "JackpotName",
                "JackpotType",
                "Initiator",
                "Types"
            };
        }
    }
}
