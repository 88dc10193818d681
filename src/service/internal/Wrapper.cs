/*
 * Serializable base for internal wrapper types. Its static helpers convert between decimal values
 * and longs counting hundredths, and safeStringCopy copies a string while turning null into an
 * empty one. The conversions work on the invariant-culture text form, so the decimal separator is
 * always '.'.
 */
namespace com.priravik.rate.service.@internal
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class Wrapper : System.Object, java.io.Serializable
	{
		public static long toImp(float f)
		{
			System.String s = System.Convert.ToString(f, System.Globalization.CultureInfo.InvariantCulture);
			int i = s.IndexOf((Char) '.');
			if (i == - 1)
				return System.Int64.Parse(s) * 100L;
			s = s + "00";
			// Appending "00" guarantees at least two digits after the dot; any digits past the
			// second are dropped, not rounded. For example, 12.345 gives "12.34500" with the dot
			// at index 2, so "12" + "34" = 1234. 1.5 gives 150, and a whole 5 has no dot and gives
			// 500.
			return System.Int64.Parse(s.Substring(0, (i) - (0)) + s.Substring(i + 1, (i + 3) - (i + 1)));
		}
		public static long toImp(double f)
		{
			System.String s = System.Convert.ToString(f, System.Globalization.CultureInfo.InvariantCulture);
			int i = s.IndexOf((Char) '.');
			if (i == - 1)
				return System.Int64.Parse(s) * 100L;

            s = s + "00";
			return System.Int64.Parse(s.Substring(0, (i) - (0)) + s.Substring(i + 1, (i + 3) - (i + 1)));
		}
		public static double impToDouble(long n)
		{
			if (n == 0L)
				return 0.0;
			bool negative = false;
			if (n < 0L)
			{
				negative = true;
				n = 0L - n;
			}
			// The "00" prefix ensures at least three digits, so a dot can go before the last two.
			// For example, 5 gives "005" and then "0.05", and 1234 gives "0012.34", which parses
			// as 12.34.
			System.String ric = "00" + System.Convert.ToString(n);
			int len = ric.Length;
			ric = ric.Substring(0, (len - 2) - (0)) + "." + ric.Substring(len - 2);
			if (negative)
				ric = "-" + ric;
			return System.Double.Parse(ric, System.Globalization.CultureInfo.InvariantCulture);
		}
		public static float impToFloat(long n)
		{
			if (n == 0L)
				return 0.0f;
			bool negative = false;
			if (n < 0L)
			{
				negative = true;
				n = 0L - n;
			}
			System.String ric = "00" + System.Convert.ToString(n);
			int len = ric.Length;
            // Same padding and dot insertion as impToDouble, but the text is parsed as a float.
            ric = ric.Substring(0, (len - 2) - (0)) + "." + ric.Substring(len - 2);
			if (negative)
				ric = "-" + ric;
			return (System.Single.Parse(ric, System.Globalization.CultureInfo.InvariantCulture));
		}
		public static System.String safeStringCopy(System.String x)
		{
			if (x == null)
				return "";
			return System.String.Copy(x);
		}
	}
}
