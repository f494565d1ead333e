// A small working replacement for the big-number type Big.BigDouble (no package serves it): a
// mantissa and a power of ten, so values run past double's range.
using System;
using System.Globalization;

namespace Big {
    public readonly record struct BigDouble : IComparable<BigDouble> {
        public readonly double Mantissa;
        public readonly long Exponent;

        public BigDouble(double mantissa, long exponent) {
            var shift = mantissa == 0 ? -exponent : (long)Math.Floor(Math.Log10(Math.Abs(mantissa)));
            Mantissa = mantissa / Math.Pow(10, shift);
            Exponent = exponent + shift;
        }

        public static implicit operator BigDouble(double value) => new BigDouble(value, 0);

        public static BigDouble operator *(BigDouble a, BigDouble b) => new BigDouble(a.Mantissa * b.Mantissa, a.Exponent + b.Exponent);

        public static BigDouble operator +(BigDouble a, BigDouble b) {
            if (a.Exponent < b.Exponent) {
                (a, b) = (b, a);
            }
            return new BigDouble(a.Mantissa + b.Mantissa * Math.Pow(10, b.Exponent - a.Exponent), a.Exponent);
        }

        public int CompareTo(BigDouble other) {
            var sign = Math.Sign(Mantissa);
            if (sign != Math.Sign(other.Mantissa) || Exponent == other.Exponent) {
                return Mantissa.CompareTo(other.Mantissa);
            }
            return sign * Exponent.CompareTo(other.Exponent);
        }

        public static BigDouble Max(BigDouble a, BigDouble b) => a.CompareTo(b) >= 0 ? a : b;

        public override string ToString() => Exponent < 15
            ? (Mantissa * Math.Pow(10, Exponent)).ToString(CultureInfo.InvariantCulture)
            : Mantissa.ToString(CultureInfo.InvariantCulture) + "e" + Exponent;
    }
}
