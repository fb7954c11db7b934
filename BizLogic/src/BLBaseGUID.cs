using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Id of a server object: a 128-bit number, written as hex digits (the long form has 32 of
    /// them, the short form drops the leading zeros; dashes and braces are ignored). Server
    /// constants are ids with only the low part set, e.g. new BLBaseGUID(0L, 3). Two ids are
    /// equal when their numbers are; a text that is no hex number is kept and compared as it is.
    /// </summary>
    [Serializable]
    public class BLBaseGUID : ITransportable<TGuid>, IComparable
    {
        public static readonly BLBaseGUID EmptyGuid = new BLBaseGUID(0L, 0L);

        private readonly long high;
        private readonly long low;
        // The text the server sent, sent back as it came; null for ids built from numbers.
        private readonly string text;
        private readonly bool isNumber;

        /// <summary>
        /// The empty id (0).
        /// </summary>
        public BLBaseGUID() : this(0, 0)
        {
        }

        public BLBaseGUID(long high, long low)
        {
            this.high = high;
            this.low = low;
            isNumber = true;
        }

        public BLBaseGUID(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            text = value;
            isNumber = TryParse(value, out high, out low);
        }

        public BLBaseGUID(TGuid guid)
            : this(guid?.value)
        {
        }

        public BLBaseGUID(BLBaseGUID guid)
        {
            high = guid.high;
            low = guid.low;
            text = guid.text;
            isNumber = guid.isNumber;
        }

        /// <summary>
        /// The high and low 64 bits of the id's number.
        /// </summary>
        public long High => high;

        public long Low => low;

        public bool IsEmpty => isNumber && high == 0 && low == 0;

        /// <summary>
        /// The id as the server knows it: the text it came in, or 32 hex digits.
        /// </summary>
        public string ToLongString()
        {
            return text ?? high.ToString("x16") + low.ToString("x16");
        }

        /// <summary>
        /// The id in hex without leading zeros, the form shown in grids and typed into filters.
        /// </summary>
        public string ToShortString()
        {
            if (!isNumber)
            {
                return text;
            }
            return high != 0 ? high.ToString("X") + low.ToString("X16") : low.ToString("X");
        }

        public BLBaseGUID GetBase()
        {
            return new BLBaseGUID(this);
        }

        public TGuid CreateTransport()
        {
            return new TGuid { value = ToLongString() };
        }

        /// <summary>
        /// The id as the server takes it, sent even when it is the empty id.
        /// </summary>
        public TGuid GetGuidWithoutEmptyCheck()
        {
            return CreateTransport();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is BLBaseGUID other))
            {
                return false;
            }
            if (isNumber && other.isNumber)
            {
                return high == other.high && low == other.low;
            }
            return !isNumber && !other.isNumber && string.Equals(text, other.text, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return isNumber ? (high ^ low).GetHashCode() : StringComparer.OrdinalIgnoreCase.GetHashCode(text);
        }

        public int CompareTo(object obj)
        {
            if (!(obj is BLBaseGUID other))
            {
                return 1;
            }
            if (isNumber && other.isNumber)
            {
                int result = ((ulong)high).CompareTo((ulong)other.high);
                return result != 0 ? result : ((ulong)low).CompareTo((ulong)other.low);
            }
            return string.Compare(ToLongString(), other.ToLongString(), StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return ToShortString();
        }

        private static bool TryParse(string value, out long high, out long low)
        {
            high = 0;
            low = 0;
            string digits = value.Replace("-", string.Empty).Trim().TrimStart('{').TrimEnd('}');
            if (digits.Length == 0 || digits.Length > 32)
            {
                return false;
            }
            digits = digits.PadLeft(32, '0');
            return long.TryParse(digits.Substring(0, 16), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out high)
                && long.TryParse(digits.Substring(16), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out low);
        }
    }
}
