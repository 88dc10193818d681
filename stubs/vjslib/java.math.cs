// Replacement of the Visual J# runtime (vjslib): java.math.BigDecimal over System.Numerics.BigInteger.
using System;
using System.Globalization;
using System.Numerics;

namespace java.math
{
    public class BigDecimal : java.lang.Number
    {
        public const int ROUND_CEILING = 2;
        public const int ROUND_HALF_DOWN = 5;

        private readonly BigInteger unscaled;
        private readonly int scale;

        private BigDecimal(BigInteger unscaled, int scale) { this.unscaled = unscaled; this.scale = scale; }

        // The exact binary value of the double, as Java's new BigDecimal(double).
        public BigDecimal(double d)
        {
            // Java's BigDecimal(double) throws NumberFormatException for NaN or infinity; this
            // stub throws java.lang.RuntimeException, a base class of it.
            if (double.IsNaN(d) || double.IsInfinity(d)) throw new java.lang.RuntimeException("Infinite or NaN");
            long bits = BitConverter.DoubleToInt64Bits(d);
            int exp = (int)((bits >> 52) & 0x7FF);
            long mant = bits & ((1L << 52) - 1);
            if (exp == 0) exp = 1; else mant |= 1L << 52;
            exp -= 1075;
            if (mant == 0) return;
            while ((mant & 1) == 0) { mant >>= 1; exp++; }
            BigInteger u = exp >= 0 ? new BigInteger(mant) << exp : new BigInteger(mant) * BigInteger.Pow(5, -exp);
            unscaled = bits < 0 ? -u : u;
            scale = exp >= 0 ? 0 : -exp;
        }

        // Modes as Java: 0 UP, 1 DOWN, 2 CEILING, 3 FLOOR, 4 HALF_UP, 5 HALF_DOWN, 6 HALF_EVEN, 7 UNNECESSARY.
        public virtual BigDecimal setScale(int newScale, int roundingMode)
        {
            // Java throws IllegalArgumentException for a rounding mode outside 0 to 7; this stub
            // throws System.ArgumentException instead.
            if (roundingMode < 0 || roundingMode > 7) throw new ArgumentException("Invalid rounding mode");
            if (newScale == scale) return this;
            if (newScale > scale) return new BigDecimal(unscaled * BigInteger.Pow(10, newScale - scale), newScale);
            BigInteger div = BigInteger.Pow(10, scale - newScale);
            BigInteger q = BigInteger.DivRem(unscaled, div, out BigInteger r);
            if (r.IsZero) return new BigDecimal(q, newScale);
            int sign = unscaled.Sign;
            int half = (BigInteger.Abs(r) * 2).CompareTo(div);
            bool up;
            switch (roundingMode)
            {
                case 0: up = true; break;
                case 1: up = false; break;
                case 2: up = sign > 0; break;
                case 3: up = sign < 0; break;
                case 4: up = half >= 0; break;
                case 5: up = half > 0; break;
                case 6: up = half > 0 || (half == 0 && !q.IsEven); break;
                // Java throws java.lang.ArithmeticException when mode 7 meets a nonzero remainder;
                // this stub throws the ArithmeticException of System instead.
                default: throw new ArithmeticException("Rounding necessary");
            }
            return new BigDecimal(up ? q + sign : q, newScale);
        }

        public override double doubleValue()
        {
            return double.Parse(unscaled.ToString(CultureInfo.InvariantCulture) + "E" + (-scale).ToString(CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public override long longValue() { return unchecked((long)(ulong)(BigInteger.Divide(unscaled, BigInteger.Pow(10, System.Math.Max(0, scale))) * BigInteger.Pow(10, System.Math.Max(0, -scale)) & ulong.MaxValue)); }

        public override string ToString()
        {
            string digits = BigInteger.Abs(unscaled).ToString(CultureInfo.InvariantCulture);
            string sign = unscaled.Sign < 0 ? "-" : "";
            if (scale <= 0) return sign + digits + new string('0', -scale);
            if (digits.Length <= scale) digits = new string('0', scale - digits.Length + 1) + digits;
            return sign + digits.Substring(0, digits.Length - scale) + "." + digits.Substring(digits.Length - scale);
        }
    }
}
