// Replacement of the Visual J# runtime (vjslib): java.lang over .NET.
using System.Globalization;
using SysMath = System.Math;
using SysType = System.Type;

namespace java.lang
{
    public class Throwable : global::System.Exception
    {
        private readonly string message;
        public Throwable() : base() { }
        public Throwable(string message) : base(message) { this.message = message; }
        public virtual string getMessage() { return message; }
        public virtual string getLocalizedMessage() { return getMessage(); }
        public virtual void printStackTrace()
        {
            global::System.Console.Error.WriteLine(ToString());
            // The .NET StackTrace is filled in only when the exception is thrown, so an instance
            // that was never thrown prints just its ToString line here, unlike Java, which records
            // the trace when the Throwable is constructed.
            if (StackTrace != null) global::System.Console.Error.WriteLine(StackTrace);
        }
        public override string ToString()
        {
            string m = getLocalizedMessage();
            string n = Class.FromType(GetType()).getName();
            return m != null ? n + ": " + m : n;
        }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class Error : Throwable
    {
        public Error(string message) : base(message) { }
    }

    public class InternalError : Error
    {
        public InternalError(string message) : base(message) { }
    }

    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
    }

    public class InterruptedException : Exception
    {
        public InterruptedException() { }
    }

    public class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(string message) : base(message) { }
    }

    public interface Runnable
    {
        void run();
    }

    public interface Comparable
    {
        int compareTo(object o);
    }

    public sealed class StringBuffer
    {
        private readonly global::System.Text.StringBuilder sb;
        public StringBuffer() { sb = new global::System.Text.StringBuilder(); }
        public StringBuffer(string s) { sb = new global::System.Text.StringBuilder(s); }
        public StringBuffer append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public StringBuffer append(char c) { sb.Append(c); return this; }
        public StringBuffer append(double d) { sb.Append(Double.toString(d)); return this; }
        public StringBuffer append(int i) { sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuffer append(long l) { sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuffer append(object o) { sb.Append(o == null ? "null" : o.ToString()); return this; }
        public StringBuffer append(string s) { sb.Append(s ?? "null"); return this; }
        public char charAt(int i) { return sb[i]; }
        /// <summary>
        /// Only an end past the length is clamped; a bad start or start &gt; end gives .NET's
        /// ArgumentOutOfRangeException here, unlike Java, which throws
        /// StringIndexOutOfBoundsException.
        /// </summary>
        public StringBuffer delete(int start, int end)
        {
            if (end > sb.Length) end = sb.Length;
            sb.Remove(start, end - start);
            return this;
        }
        public int length() { return sb.Length; }
        public StringBuffer replace(int start, int end, string str)
        {
            if (end > sb.Length) end = sb.Length;
            sb.Remove(start, end - start).Insert(start, str);
            return this;
        }
        public void setCharAt(int i, char c) { sb[i] = c; }
        public string substring(int start, int end) { return sb.ToString(start, end - start); }
        public override string ToString() { return sb.ToString(); }
    }

    public abstract class Number
    {
        public abstract double doubleValue();
        public abstract long longValue();
    }

    public sealed class Double
    {
        // Java's Double.toString: shortest round-trip digits, plain for 1e-3 <= |d| < 1e7, else d.dddE[-]n.
        public static string toString(double d)
        {
            if (double.IsNaN(d)) return "NaN";
            if (double.IsPositiveInfinity(d)) return "Infinity";
            if (double.IsNegativeInfinity(d)) return "-Infinity";
            if (d == 0) return double.IsNegative(d) ? "-0.0" : "0.0";
            string sign = d < 0 ? "-" : "";
            double a = SysMath.Abs(d);
            string r = a.ToString("R", CultureInfo.InvariantCulture);
            int e = 0;
            int ei = r.IndexOf('E');
            if (ei >= 0) { e = int.Parse(r.Substring(ei + 1), CultureInfo.InvariantCulture); r = r.Substring(0, ei); }
            int dot = r.IndexOf('.');
            string digits = dot < 0 ? r : r.Remove(dot, 1);
            int point = (dot < 0 ? r.Length : dot) + e;
            int lz = 0;
            while (lz < digits.Length - 1 && digits[lz] == '0') lz++;
            digits = digits.Substring(lz).TrimEnd('0');
            point -= lz;
            if (digits.Length == 0) digits = "0";
            if (a >= 1e-3 && a < 1e7)
            {
                if (point <= 0) return sign + "0." + new string('0', -point) + digits;
                if (point >= digits.Length) return sign + digits + new string('0', point - digits.Length) + ".0";
                return sign + digits.Substring(0, point) + "." + digits.Substring(point);
            }
            string frac = digits.Length > 1 ? digits.Substring(1) : "0";
            return sign + digits[0] + "." + frac + "E" + (point - 1).ToString(CultureInfo.InvariantCulture);
        }
    }

    public sealed class Integer : Number
    {
        private readonly int value;
        public Integer(int value) { this.value = value; }
        /// <summary>
        /// Bad text throws FormatException, an out-of-range value OverflowException and null
        /// ArgumentNullException in this stub, unlike Java, which throws NumberFormatException for
        /// all three.
        /// </summary>
        public static int parseInt(string s) { return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture); }
        public static string toHexString(int i) { return ((uint)i).ToString("x", CultureInfo.InvariantCulture); }
        public override double doubleValue() { return value; }
        public override long longValue() { return value; }
        public override bool Equals(object o) { return o is Integer i && i.value == value; }
        public override int GetHashCode() { return value; }
        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }

    public sealed class Long : Number
    {
        private readonly long value;
        public Long(long value) { this.value = value; }
        public static long parseLong(string s) { return long.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture); }
        public override double doubleValue() { return value; }
        public override long longValue() { return value; }
        public override bool Equals(object o) { return o is Long l && l.value == value; }
        public override int GetHashCode() { return (int)(value ^ (long)((ulong)value >> 32)); }
        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }

    public sealed class Float : Number
    {
        private readonly float value;
        public Float(float value) { this.value = value; }
        public Float(double value) { this.value = (float)value; }
        public override double doubleValue() { return value; }
        public override long longValue() { return com.ms.vjsharp.util.Utilities.doubleToLong(value); }
        /// <summary>
        /// .NET float.Equals treats 0.0f and -0.0f as equal, unlike Java's Float.equals, which
        /// tells them apart.
        /// </summary>
        public override bool Equals(object o) { return o is Float f && f.value.Equals(value); }
        public override int GetHashCode() { return global::System.BitConverter.SingleToInt32Bits(value); }
        public override string ToString() { return Double.toString(double.Parse(value.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)); }
    }

    public sealed class Boolean
    {
        private readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public override bool Equals(object o) { return o is Boolean b && b.value == value; }
        public override int GetHashCode() { return value ? 1231 : 1237; }
        public override string ToString() { return value ? "true" : "false"; }
    }

    public sealed class Character
    {
        public static int getNumericValue(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'z') return c - 'a' + 10;
            if (c >= 'A' && c <= 'Z') return c - 'A' + 10;
            double v = char.GetNumericValue(c);
            return v >= 0 && v == SysMath.Floor(v) ? (int)v : (v >= 0 ? -2 : -1);
        }
        public static char toUpperCase(char c) { return char.ToUpperInvariant(c); }
    }

    public sealed class Math
    {
        public static int abs(int a) { return a < 0 ? -a : a; }
        public static double ceil(double a) { return SysMath.Ceiling(a); }
        public static double floor(double a) { return SysMath.Floor(a); }
        public static int max(int a, int b) { return a > b ? a : b; }
        public static long round(double a) { return com.ms.vjsharp.util.Utilities.doubleToLong(SysMath.Floor(a + 0.5)); }
    }

    public sealed class System
    {
        public static readonly java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.OpenStandardOutput());
        public static readonly java.io.PrintStream err = new java.io.PrintStream(global::System.Console.OpenStandardError());
        public static long currentTimeMillis() { return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            if (src == null || dest == null) throw new NullPointerException();
            // Arguments that are not arrays give InvalidCastException and bad ranges give .NET
            // argument exceptions here, unlike Java, which throws ArrayStoreException or
            // IndexOutOfBoundsException.
            global::System.Array.Copy((global::System.Array)src, srcPos, (global::System.Array)dest, destPos, length);
        }
    }

    public class Thread : Runnable
    {
        private readonly Runnable target;
        private readonly global::System.Threading.Thread thread;
        public Thread(Runnable target) : this(target, null) { }
        public Thread(Runnable target, string name)
        {
            this.target = target;
            // Background, so a never-ending worker (the cache cleaner) does not keep the process alive.
            thread = new global::System.Threading.Thread(run) { IsBackground = true };
            if (name != null) thread.Name = name;
        }
        public virtual void run() { if (target != null) target.run(); }
        public virtual void start() { thread.Start(); }
        public void join()
        {
            try { thread.Join(); }
            catch (global::System.Threading.ThreadInterruptedException) { throw new InterruptedException(); }
        }
        public static void sleep(long millis)
        {
            // Negative values other than -1 throw ArgumentOutOfRangeException, and -1 maps to an
            // infinite timeout that blocks forever here, unlike Java, which throws
            // IllegalArgumentException for any negative value.
            try { global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMilliseconds(millis)); }
            catch (global::System.Threading.ThreadInterruptedException) { throw new InterruptedException(); }
        }
    }

    public sealed class Class
    {
        private readonly SysType type;
        private Class(SysType type) { this.type = type; }
        public static Class FromType(SysType type) { return type == null ? null : new Class(type); }
        public static explicit operator Class(SysType type) { return FromType(type); }
        public static SysType ToType(Class c) { return c?.type; }
        public string getName() { return JavaName(type); }
        public bool isInstance(object o) { return o != null && type.IsInstanceOfType(o); }
        public reflect.Method[] getMethods()
        {
            var ms = type.GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static);
            var r = new reflect.Method[ms.Length];
            for (int i = 0; i < ms.Length; i++) r[i] = new reflect.Method(ms[i]);
            return r;
        }
        public override bool Equals(object o) { return o is Class c && c.type == type; }
        public override int GetHashCode() { return type.GetHashCode(); }
        /// <summary>
        /// .NET does not count void as primitive, so void gives "class void" here, unlike Java,
        /// which gives "void".
        /// </summary>
        public override string ToString() { return (type.IsInterface ? "interface " : type.IsPrimitive ? "" : "class ") + getName(); }

        private static string JavaName(SysType t)
        {
            if (t.IsArray) return "[" + Descriptor(t.GetElementType());
            string p = Primitive(t);
            if (p != null) return p;
            if (t == typeof(string)) return "java.lang.String";
            if (t == typeof(object)) return "java.lang.Object";
            return (t.FullName ?? t.Name).Replace('+', '$');
        }
        private static string Primitive(SysType t)
        {
            if (t == typeof(void)) return "void";
            if (t == typeof(bool)) return "boolean";
            if (t == typeof(char)) return "char";
            if (t == typeof(sbyte) || t == typeof(byte)) return "byte";
            if (t == typeof(short)) return "short";
            if (t == typeof(int)) return "int";
            if (t == typeof(long)) return "long";
            if (t == typeof(float)) return "float";
            if (t == typeof(double)) return "double";
            return null;
        }
        private static string Descriptor(SysType t)
        {
            if (t.IsArray) return "[" + Descriptor(t.GetElementType());
            switch (Primitive(t))
            {
                case "boolean": return "Z";
                case "char": return "C";
                case "byte": return "B";
                case "short": return "S";
                case "int": return "I";
                case "long": return "J";
                case "float": return "F";
                case "double": return "D";
            }
            return "L" + JavaName(t) + ";";
        }
    }
}
