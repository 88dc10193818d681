// Replacement of the Visual J# runtime (vjslib): com.ms.vjsharp.* helpers, J# attributes and com.ms.util exceptions.
using System;
using System.Globalization;
using System.Reflection;

namespace com.ms.vjsharp.lang
{
    public sealed class StringImpl
    {
        public static char charAt(string s, int i) { return s[i]; }
        public static int compareTo(string a, string b)
        {
            int n = Math.Min(a.Length, b.Length);
            for (int i = 0; i < n; i++)
                if (a[i] != b[i]) return a[i] - b[i];
            return a.Length - b.Length;
        }
        public static string concat(string a, string b) { return b.Length == 0 ? a : a + b; }
        public static string createString(char[] chars) { return new string(chars); }
        public static string createString(string s) { return new string(s.AsSpan()); }
        public static bool endsWith(string s, string suffix) { return s.EndsWith(suffix, StringComparison.Ordinal); }
        public static bool equals(string s, object o) { return s.Equals(o as string); }
        public static bool equalsIgnoreCase(string s, string t) { return t != null && s.Length == t.Length && string.Equals(s, t, StringComparison.OrdinalIgnoreCase); }
        public static sbyte[] getBytes(string s) { return (sbyte[])(object)java.io.Io.Charset.GetBytes(s); }
        public static int indexOf(string s, int ch) { return s.IndexOf((char)ch); }
        public static int indexOf(string s, string t) { return s.IndexOf(t, StringComparison.Ordinal); }
        public static int lastIndexOf(string s, int ch) { return s.LastIndexOf((char)ch); }
        public static int lastIndexOf(string s, string t) { return t.Length == 0 ? s.Length : s.LastIndexOf(t, StringComparison.Ordinal); }
        public static int length(string s) { return s.Length; }
        public static string replace(string s, char a, char b) { return s.Replace(a, b); }
        public static bool startsWith(string s, string prefix) { return s.StartsWith(prefix, StringComparison.Ordinal); }
        public static string substring(string s, int begin, int end) { return s.Substring(begin, end - begin); }
        public static string substring(string s, int begin) { return s.Substring(begin); }
        public static char[] toCharArray(string s) { return s.ToCharArray(); }
        /// <summary>
        /// toLowerCase and toUpperCase use invariant rules whatever the locale, while Java's follow
        /// the default locale; under a Turkish locale Java turns "I" into a dotless "ı" and "i"
        /// into a dotted "İ", where this stub gives "i" and "I".
        /// </summary>
        public static string toLowerCase(string s) { return s.ToLowerInvariant(); }
        public static string toUpperCase(string s) { return s.ToUpperInvariant(); }
        // Java trims every char <= ' ' at both ends, not Unicode white space.
        public static string trim(string s)
        {
            int b = 0, e = s.Length;
            while (b < e && s[b] <= ' ') b++;
            while (e > b && s[e - 1] <= ' ') e--;
            return b == 0 && e == s.Length ? s : s.Substring(b, e - b);
        }
        public static string valueOf(bool b) { return b ? "true" : "false"; }
        public static string valueOf(char c) { return c.ToString(); }
        public static string valueOf(double d) { return java.lang.Double.toString(d); }
        public static string valueOf(int i) { return i.ToString(CultureInfo.InvariantCulture); }
        public static string valueOf(long l) { return l.ToString(CultureInfo.InvariantCulture); }
    }

    public sealed class ObjectImpl
    {
        private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        // java.lang.Object.clone(): a shallow copy (the classes' own MemberwiseClone call this first, so no ICloneable dispatch here).
        public static object clone(object o)
        {
            // Copies any object, while Java's Object.clone throws CloneNotSupportedException when
            // the class does not implement Cloneable; this stub makes no such check.
            if (o == null) throw new java.lang.NullPointerException();
            if (o is Array a) return a.Clone();
            if (o is string) return o;
            return memberwiseClone.Invoke(o, null);
        }
        public static java.lang.Class getClass(object o)
        {
            if (o == null) throw new java.lang.NullPointerException();
            return java.lang.Class.FromType(o.GetType());
        }
        // java.lang.Object.toString(): class name '@' hex hash code (called from ToString overrides, so never ToString()).
        public static string jloToString(object o)
        {
            if (o == null) return "null";
            return getClass(o).getName() + "@" + java.lang.Integer.toHexString(o.GetHashCode());
        }
    }
}

namespace com.ms.vjsharp.util
{
    public sealed class Utilities
    {
        public static void cleanupAfterMainReturns()
        {
            java.lang.System.@out.flush();
            java.lang.System.err.flush();
            Console.Out.Flush();
            Console.Error.Flush();
        }
        public static int doubleToInt(double d)
        {
            if (double.IsNaN(d)) return 0;
            if (d >= int.MaxValue) return int.MaxValue;
            if (d <= int.MinValue) return int.MinValue;
            return (int)d;
        }
        public static long doubleToLong(double d)
        {
            if (double.IsNaN(d)) return 0;
            if (d >= long.MaxValue) return long.MaxValue;
            if (d <= long.MinValue) return long.MinValue;
            return (long)d;
        }
    }
}

namespace com.ms.vjsharp.cor
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaFlagsAttribute : Attribute
    {
        public JavaFlagsAttribute(int flags) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaThrownExceptionsAttribute : Attribute
    {
        public JavaThrownExceptionsAttribute(string exceptions) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaInterfacesAttribute : Attribute
    {
        public JavaInterfacesAttribute(string interfaces) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaInterfaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class InnerAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaSignatureAttribute : Attribute
    {
        public JavaSignatureAttribute(string signature) { }
    }
}

namespace com.ms.util
{
    public class TextException : java.lang.Exception
    {
    }

    public class TokenizedException : TextException
    {
    }
}
