/*
 * Declares the value objects that other transport types use for numbers, money, times and pieces
 * of text. Decimals and date-times travel as strings inside TDecimal and TDateTime, so a decimal
 * is carried as text rather than as a binary floating value. Money pairs a TDecimal with a wallet,
 * pocket or currency TGuid. TTextSource refers to itself through children, which forms a tree of
 * typed text parts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TChips : TBaseTransportObject {
        public TDecimal value;
    }
    public class TCurrencyMoney : TBaseTransportObject {
        public TGuid currency;
        public TDecimal value;
    }
    public class TDateTime : TBaseTransportObject {
        public string value;
    }
    public class TDecimal : TBaseTransportObject {
        public string value;
    }
    public class TInitiator : TIdentifiableTransportObject {
        public string face;
        public string name;
        public TGuid status;
        public TGuid type;
    }
    public class TLocalDateTime : TBaseTransportObject {
        /// <summary>
        /// Fields have different widths: hour, minute and second are sbyte, day and month are
        /// short, and year and nano are int. Each value must fit its type; for example, nano up to
        /// 999,999,999 fits within the int maximum of 2,147,483,647.
        /// </summary>
        public short day;
        public sbyte hour;
        public sbyte minute;
        public short month;
        public int nano;
        public sbyte second;
        public int year;
    }
    public class TLocalTime : TBaseTransportObject {
        public sbyte hour;
        public sbyte minute;
        public int nano;
        public sbyte second;
    }
    public class TLocalizedString : TBaseTransportObject {
        public TGuid language;
        public string value;
    }
    public class TMoney : TBaseTransportObject {
        public TDecimal value;
        public TGuid wallet;
    }
    public class TPocketMoney : TBaseTransportObject {
        public TGuid pocket;
        public TDecimal value;
        public TGuid wallet;
    }
    public class TTextSource : TBaseTransportObject {
        /// <summary>
        /// Each node carries a type TGuid and several optional payloads. date and longValue are
        /// nullable, so every payload can be absent, and which one is set for a given type is left
        /// to the code that builds and reads the node.
        /// </summary>
        public TTextSource[] children;
        public TCurrencyMoney currencyMoney;
        public System.Nullable<System.DateTime> date;
        public TDecimal @decimal;
        public System.Nullable<long> longValue;
        public TMoney money;
        public TPocketMoney pocketAmount;
        public string @string;
        public TGuid type;
        public TUserLink userLink;
    }
    public class TTimezone : TBaseTransportObject {
        public string id;
    }
    public class TUserLink : TBaseTransportObject {
        public string login;
        public TGuid userId;
        public TGuid userType;
    }
    public class TXmlValidString : TBaseTransportObject {
        public string errorInfo;
        public string value;
    }
}
