/*
 * Static string helpers: splitting delimited records, lenient number and boolean parsing with
 * fallback defaults, invariant-culture formatting, character checks and small array utilities. The
 * padding split builds on the dropBlank split, and the one-argument parsers pass a zero or false
 * default to the two-argument ones.
 */
using System;
using System.Collections;
namespace com.priravik.rate.util{
	public partial class Text : System.Object
	{
		/// <summary>
		/// The search is ordinal and case-sensitive, and an empty c is always found.
		/// </summary>
		public static bool stringContains(System.String s, System.String c)
		{
			if (s.IndexOf(c, System.StringComparison.Ordinal) == - 1)
				return false;
			
			return true;
		}
		
		public static System.String[] split(System.String inputString, char splitchar)
				{
			return (split(inputString, splitchar, false));
		}
		
		/// <summary>
		/// Never drops fields: a short result is padded with "" up to minimumNumberOfFields, and a
		/// longer one is returned whole. Example: "a~b" with 4 gives ["a", "b", "", ""].
		/// </summary>
		public static System.String[] split(System.String inputString, char splitchar, int minimumNumberOfFields)
		{
			System.String[] retStrings = split(inputString, splitchar, false);
			if (retStrings.Length < minimumNumberOfFields)
			{
				System.String[] newStrings = new System.String[minimumNumberOfFields];
				for (int i = 0; i < minimumNumberOfFields; i++)
				{
					if (i < retStrings.Length)
						newStrings[i] = retStrings[i];
					else
						newStrings[i] = "";
				}
				return newStrings;
			}
			return retStrings;
		}
		
		public static System.String[] split(System.String inputString, char splitchar, bool dropBlank)
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			ArrayList result = new ArrayList();
			int length = 0;
			
			char[] t_char = inputString.ToCharArray();
			int charLength = t_char.Length;
			// The loop runs one step past the last character so the final field is flushed.
			// Example with '~': "a~~b" gives ["a", "", "b"], or ["a", "b"] with dropBlank. ""
			// gives [""], or an empty array with dropBlank, and "a~" ends with an empty field.
			for (int i = 0; i <= charLength; i++)
			{
				length = buffer.Length;
				if (i == charLength)
				{
					if (length > 0 || !dropBlank)
						result.Add(buffer.ToString());
				}
				else if (t_char[i] == splitchar)
				{
					if (length > 0 || !dropBlank)
						result.Add(buffer.ToString());
					// Clears the buffer so the next field starts empty.
					buffer.Length = 0;
				}
				else
					buffer.Append(t_char[i]);
			}
			
			return (System.String[]) result.ToArray(typeof(System.String));
		}
		
		public static double parseDouble(System.String s)
		{
			return (parseDouble(s, 0.0));
		}
		
		public static short parseShort(System.String s)
		{
			return (parseShort(s, (short) 0));
		}
		
		public static long parseLong(System.String s)
		{
			return (parseLong(s, 0));
		}
		
		public static int parseInt(System.String s)
		{
			return (parseInt(s, 0));
		}
		
		/// <summary>
		/// The two-argument parsers return the default for null, blank or unparsable text;
		/// surrounding blanks are ignored.
		/// </summary>
		public static double parseDouble(System.String s, double defaultDouble)
		{
			double d;
			// Float style accepts a sign, a decimal point and an exponent but no thousands
			// separator, so "1.5e3" gives 1500 and "1,500" gives the default.
			if (s != null && System.Double.TryParse(s.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
				return d;
			return defaultDouble;
		}
		
		public static short parseShort(System.String s, short defaultShort)
		{
			short n;
			// Integer style rejects a decimal point, and values outside the type's range also
			// fail, so parseShort("40000") and parseInt("4.0") both return the default.
			if (s != null && System.Int16.TryParse(s.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out n))
				return n;
			return defaultShort;
		}
		
		public static long parseLong(System.String s, long defaultLong)
		{
			long n;
			if (s != null && System.Int64.TryParse(s.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out n))
				return n;
			return defaultLong;
		}
		
		public static int parseInt(System.String s, int defaultInt)
		{
			int n;
			if (s != null && System.Int32.TryParse(s.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out n))
				return n;
			return defaultInt;
		}
		
		/// <summary>
		/// Invariant text that the parsers above read back to the same value.
		/// </summary>
		public static System.String valueOf(double d)
		{
			return System.Convert.ToString(d, System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static System.String valueOf(int i)
		{
			return System.Convert.ToString(i, System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static bool parseBoolean(System.String s)
		{
			return (parseBoolean(s, false));
		}
		
		/// <summary>
		/// Only the first character counts: text starting with Y or T in either case is true, any
		/// other non-empty text is false, and null or "" gives the default. Example: "yes" and
		/// "True" are true, "no" and "1" are false.
		/// </summary>
		public static bool parseBoolean(System.String s, bool defaultBoolean)
		{
			if (s != null && s.Length > 0)
			{
				if (s.ToUpper()[0] == 'Y')
					return true;
				if (s.ToUpper()[0] == 'T')
					return true;
				return false;
			}
			return defaultBoolean;
		}
		
		public static bool isNumber(System.String str)
		{
			if (str == null || str.Length == 0)
				return false;
			
			char[] characters = str.ToCharArray();
			int characterCount = characters.Length;
			bool number = false;
			
			for (int i = 0; i < characterCount || !number; i++)
			{
				if (characters[i] >= '0' && characters[i] <= '9' || characters[i] == '.')
					number = true;
				else
					return false;
			}
			return number;
		}
		
		/// <summary>
		/// Returns the NUL character for null or empty input.
		/// </summary>
		public static char getFirstChar(System.String s)
		{
			if (s != null && s.Length > 0)
				return s.ToCharArray()[0];
			
			return '\x0000';
		}
		
		public static bool isNumeric(int c)
		{
			if (c < (int) '0' || c > (int) '9')
				return false;
			return true;
		}
		
		/// <summary>
		/// An empty string passes, and null throws.
		/// </summary>
		public static bool isAllNumeric(System.String s)
		{
			foreach (char c in s.ToCharArray())
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Unlike isAllNumeric, null gives false. "" still gives true, and Char.IsLetter accepts
		/// letters of any script.
		/// </summary>
		public static bool isAllCharacter(System.String s)
		{
			if (s == null)
				return false;
			
			foreach (char c in s.ToCharArray())
			{
				if (!System.Char.IsLetter(c))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Returns the index of the first exact, case-sensitive match, or -1. A null element
		/// reached during the search throws.
		/// </summary>
		public static int findInArray(System.String[] array, System.String key)
		{
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].Equals(key))
					return i;
			}
			return - 1;
		}
		
		/// <summary>
		/// Example: ["a", "b"] with ',' gives "a,b". An empty array gives "", and a null element
		/// adds nothing between its separators.
		/// </summary>
		public static System.String join(System.String[] values, char joinChar)
		{
			System.String retVal = "";
			System.String charAsString = System.Convert.ToString(joinChar);
			
			for (int i = 0; i < values.Length; i++)
			{
				if (i > 0)
					retVal += charAsString;
				retVal += values[i];
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Drops each underscore and upper-cases the next ASCII lowercase letter by subtracting 32.
		/// Example: "rate_scale" gives "rateScale", or "RateScale" with upperFirstChar. If a digit
		/// or capital follows the underscore, the flag waits for the next lowercase letter, so
		/// "a_1b" gives "a1B".
		/// </summary>
		public static System.String camelize(System.String s, bool upperFirstChar)
		{
			var n = new System.Text.StringBuilder("");
			var capitalize = upperFirstChar;
			for (var i = 0; i < s.Length; i++)
			{
				var ch = s[i];
				if (ch == '_')
					capitalize = true;
				else if (capitalize && ch >= 'a' && ch <= 'z')
				{
					n.Append((char) (ch - 32));
					capitalize = false;
				}
				else
					n.Append(ch);
			}
			return n.ToString();
		}
		
		/// <summary>
		/// Returns the same array when value is already present; otherwise it returns a new array
		/// one longer with value at the end, so callers must use the return value.
		/// </summary>
		public static System.String[] addStringToArray(System.String[] array, System.String value)
		{
			if (findInArray(array, value) == - 1)
			{
				System.String[] newArray = new System.String[array.Length + 1];
				System.Array.Copy(array, 0, newArray, 0, array.Length);
				newArray[array.Length] = value;
				return newArray;
			}
			else
				return array;
		}
	}
}
