/*
 * Declares plain data holders for comp-point settings, earning and exchange that pass through the
 * transport layer; none of them has behaviour, only public fields. Earning is described by
 * TCompPointsEarnSettings, which holds TCompPointsEarnStructure entries. Their filter arrays are
 * typed as TAbstractGameGroupFilter, so one entry may mix the casino, poker, Chinese poker, rummy
 * and remote game filter subclasses. Exchange rates nest the same way:
 * TCompPointsExchangeRateSettings holds TCompPointsExchangeRatesSet entries, each with
 * TCompPointsExchangeRateItem pairs and an optional limit. Amounts travel as TMoney, TPocketMoney
 * or TDecimal, and choices of kind as TGuid values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    /// <summary>
    /// An empty base type, so that one filter array can hold any of the concrete filter kinds
    /// below. It adds no fields of its own.
    /// </summary>
    public class TAbstractGameGroupFilter : TBaseTransportObject {
    }
    public class TAllowedCompPointsExchangeType : TBaseTransportObject {
        public bool allPlayerLevel;
        public TGuid cpExchangeType;
        public TPlayerLevelName[] levels;
    }
    public class TCasinoGroupFilter : TAbstractGameGroupFilter {
        public string[] gameNames;
        public string machineName;
        public string roomName;
    }
    public class TChinesePokerGameFilter : TAbstractGameGroupFilter {
        public TGuid[] gameTypes;
        public string name;
        /// <summary>
        /// The score range is given as two TDecimal ends. Both are reference fields, so either may
        /// be null like any other object field here.
        /// </summary>
        public TDecimal pointScoreFrom;
        public TDecimal pointScoreTo;
        public TGuid[] seats;
    }
    public class TCompPointsEarnSettings : TIdentifiableTransportObject {
        public TGuid gameGroupType;
        public TCompPointsEarnStructure[] structures;
    }
    public class TCompPointsEarnStructure : TBaseTransportObject {
        public bool defaultStructure;
        public TAbstractGameGroupFilter[] filter;
        public string name;
        public TDecimalRange[] stakes;
        public TGuid structureType;
    }
    public class TCompPointsExchange : TIdentifiableTransportObject {
        public TPocketMoney cash;
        public TMoney compPoints;
        /// <summary>
        /// The date is nullable, so an exchange can be sent without one.
        /// </summary>
        public System.Nullable<System.DateTime> date;
        public TGuid exchangeType;
        public TUser user;
    }
    public class TCompPointsExchangeLimit : TBaseTransportObject {
        public TMoney limit;
        public TGuid limitPeriod;
    }
    public class TCompPointsExchangeRate : TBaseTransportObject {
        public TAllowedCompPointsExchangeType[] allowedExchangeTypes;
        public string face;
        public TGuid walletType;
    }
    public class TCompPointsExchangeRateItem : TBaseTransportObject {
        public TMoney compPoints;
        public TMoney moneyValue;
    }
    public class TCompPointsExchangeRateSettings : TIdentifiableTransportObject {
        public TGuid exchangeType;
        public string face;
        public TCompPointsExchangeRatesSet[] rates;
        public TGuid walletType;
    }
    public class TCompPointsExchangeRatesSet : TBaseTransportObject {
        public bool allPlayerLevel;
        public TCompPointsExchangeLimit compPointsExchangeLimit;
        public bool enabled;
        /// <summary>
        /// Levels are listed by TGuid here, whereas TAllowedCompPointsExchangeType lists
        /// TPlayerLevelName objects.
        /// </summary>
        public TGuid[] levelIds;
        public TCompPointsExchangeRateItem[] rates;
    }
    public class TCompPointsSettings : TBaseTransportObject {
        public bool compPointsEnabled;
    }
    public class TCpEarnSettingsItem : TIdentifiableTransportObject {
        public TGuid gameGroupType;
        public string name;
    }
    public class TGetCompPointsExchangeSettingsArgs : TBaseTransportObject {
        public string face;
        public TGuid walletType;
    }
    public class TPokerGameFilter : TAbstractGameGroupFilter {
        public TDecimal fromStake;
        public TGuid[] gameTypes;
        public string name;
        public TGuid[] pokerGameTypes;
        public TGuid[] seats;
        public TDecimal toStake;
    }
    public class TRemoteCasinoGameFilter : TAbstractGameGroupFilter {
        public TGuid[] gameIds;
    }
    public class TRemoteClubGameFilter : TAbstractGameGroupFilter {
        public TGuid[] gameIds;
    }
    public class TRummyGameFilter : TAbstractGameGroupFilter {
        public TGuid[] gameTypes;
        public string name;
        public TGuid[] seats;
        public TDecimal stakeFrom;
        public TDecimal stakeTo;
    }
    public class TSetCompPointsAdjustmentArgs : TBaseTransportObject {
        /// <summary>
        /// Carries a single amount and comment alongside an array of player GUIDs.
        /// </summary>
        public TMoney amount;
        public string comment;
        public TGuid[] playerGuids;
    }
}
