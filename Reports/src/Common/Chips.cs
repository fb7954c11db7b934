/*
 * Wraps a decimal count of chips so report code can do arithmetic, comparison and formatting on it
 * and convert it to and from the TChips transport type. Values come in through the decimal,
 * TDecimal or TChips constructors. They pass through operators that each build a new Chips from
 * the raw decimals, and leave through CreateTransport, CreateTransportArray or the ToString
 * overloads. Equality, ordering and hashing all defer to the wrapped decimal, so they agree with
 * one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Immutable decimal wrapper; every operator returns a new value and never changes an operand.
    /// </summary>
    internal struct Chips : ITransportable<TChips>, IComparable, IComparable<Chips>,
                            IEquatable<Chips>, IFormattable
    {
        /// <summary>
        /// The only state; because it is readonly, every operator below must build a new Chips
        /// rather than change this one.
        /// </summary>
        private readonly Decimal instanceValue;

        /// <summary>
        /// Same value as default(Chips), since a decimal defaults to zero; the division guard's
        /// default result therefore equals ZERO.
        /// </summary>
        public static readonly Chips ZERO = new Chips(Decimal.Zero);

        public Chips(Decimal decimalValue)
        {
            this.instanceValue = decimalValue;
        }

        public Chips(TDecimal tDecimal)
        {
            this.instanceValue = TLConverter.GetDecimal(tDecimal);
        }

        /// <summary>
        /// A null transport reads as zero chips rather than throwing.
        /// </summary>
        public Chips(TChips chips)
        {
            if (chips == null)
            {
                this.instanceValue = Decimal.Zero;
            }
            else
            {
                this.instanceValue = TLConverter.GetDecimal(chips.value);
            }
        }

        public Decimal Value
        {
            get { return this.instanceValue; }
        }

        public TChips CreateTransport()
        {
            // Builds a fresh transport on each call, so changing the returned TChips never affects
            // this value.
            return new TChips
                   {
                       value = TLConverter.PrepareDecimal(this.instanceValue)
                   };
        }

        /// <summary>
        /// Keeps input order; an empty collection gives an empty array, and null throws.
        /// </summary>
        public static TChips[] CreateTransportArray(ICollection<Chips> ChipsCollection)
        {
            IList<TChips> transport = new List<TChips>();
            foreach (var chips in ChipsCollection)
            {
                transport.Add(chips.CreateTransport());
            }

            return transport.ToArray();
        }

        public Chips Clone()
        {
            // Gives an equal value; since Chips is a struct, plain assignment already copies it
            // the same way.
            return new Chips(this.instanceValue);
        }

        public int CompareTo(Chips other)
        {
            // Decimal comparison ignores scale, so 2.50 and 2.5 compare as 0.
            return this.instanceValue.CompareTo(other.instanceValue);
        }

        /// <summary>
        /// A boxed Chips goes to CompareTo(Chips); any other argument is compared with the raw
        /// decimal.
        /// </summary>
        public int CompareTo(object value)
        {
            if (value is Chips)
                return CompareTo((Chips)value);
            // A boxed decimal compares by value and null gives 1; any other type, such as a boxed
            // int, makes decimal.CompareTo throw ArgumentException.
            return this.instanceValue.CompareTo(value);
        }

        public bool Equals(Chips other)
        {
            return this.instanceValue.Equals(other.instanceValue);
        }

        /// <summary>
        /// A boxed Chips goes to Equals(Chips); any other argument is compared with the decimal
        /// itself.
        /// </summary>
        public override bool Equals(object value)
        {
            if (value is Chips)
                return Equals((Chips)value);
            // decimal.Equals(object) is true only for a boxed decimal of equal value, so a boxed
            // int 1 never equals Chips 1.
            return this.instanceValue.Equals(value);
        }

        public override int GetHashCode()
        {
            // Uses the same decimal as Equals, so 1.0 and 1.00 give equal hashes as well as equal
            // values.
            return this.instanceValue.GetHashCode();
        }

        public static Chips operator +(Chips value)
        {
            return new Chips(value.instanceValue);
        }

        public static Chips operator -(Chips value)
        {
            return new Chips(-value.instanceValue);
        }

        public static Chips operator ++(Chips value)
        {
            // Example: 2.5 becomes 3.5; for x++ the language stores this new value back into x.
            return new Chips(value.instanceValue + Decimal.One);
        }

        public static Chips operator --(Chips value)
        {
            return new Chips(value.instanceValue - Decimal.One);
        }

        public static Chips operator +(Chips d1, Chips d2)
        {
            // Decimal addition is exact for short fractions, so 0.1 + 0.2 gives 0.3; a sum beyond
            // decimal range throws OverflowException.
            return new Chips(d1.Value + d2.Value);
        }

        public static Chips operator -(Chips d1, Chips d2)
        {
            return new Chips(d1.Value - d2.Value);
        }

        public static Chips operator *(Chips d1, Chips d2)
        {
            // Scales add, so 1.5 times 2 gives 3.0, which still equals 3.
            return new Chips(d1.Value * d2.Value);
        }

        /// <summary>
        /// Division by zero returns zero chips instead of throwing; the remainder operator has no
        /// such guard.
        /// </summary>
        public static Chips operator /(Chips d1, Chips d2)
        {
            if (d2.Value == Decimal.Zero)
                return default(Chips);
            return new Chips(d1.Value / d2.Value);
        }

        public static Chips operator %(Chips d1, Chips d2)
        {
            // The result takes the sign of the left operand: 7 % 2 gives 1 and -7 % 2 gives -1; a
            // zero right operand throws DivideByZeroException.
            return new Chips(d1.Value % d2.Value);
        }

        /// <summary>
        /// Decimal comparison ignores scale, so 1.0 and 1.00 are equal.
        /// </summary>
        public static bool operator ==(Chips d1, Chips d2)
        {
            return Decimal.Compare(d1.Value, d2.Value) == 0;
        }

        public static bool operator !=(Chips d1, Chips d2)
        {
            return Decimal.Compare(d1.Value, d2.Value) != 0;
        }

        public static bool operator <(Chips d1, Chips d2)
        {
            // All ordering operators use Decimal.Compare, so they agree with CompareTo and ignore
            // scale.
            return Decimal.Compare(d1.Value, d2.Value) < 0;
        }

        public static bool operator <=(Chips d1, Chips d2)
        {
            return Decimal.Compare(d1.Value, d2.Value) <= 0;
        }

        public static bool operator >(Chips d1, Chips d2)
        {
            return Decimal.Compare(d1.Value, d2.Value) > 0;
        }

        public static bool operator >=(Chips d1, Chips d2)
        {
            return Decimal.Compare(d1.Value, d2.Value) >= 0;
        }

        public override string ToString()
        {
            // A null format and null provider make decimal use its general format with the current
            // culture.
            return ToString(null, null);
        }

        public string ToString(string format)
        {
            return ToString(format, null);
        }

        public string ToString(IFormatProvider provider)
        {
            return ToString(null, provider);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            // Every overload ends here, so formatting can be changed in one place.
            return this.instanceValue.ToString(format, provider);
        }
    }
}
