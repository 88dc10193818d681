// Replacement of the Visual J# runtime (vjslib): java.util collections, dates and resources over .NET.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SysArray = System.Array;
using NotSupported = System.NotSupportedException;
using NoSuchElement = System.InvalidOperationException;

namespace java.util
{
    public interface Iterator
    {
        bool hasNext();
        object next();
        void remove();
    }

    public interface ListIterator : Iterator
    {
    }

    public interface Enumeration
    {
        bool hasMoreElements();
        object nextElement();
    }

    public interface Comparator
    {
        int compare(object a, object b);
    }

    public interface Collection
    {
        bool add(object o);
        Iterator iterator();
        int size();
        object[] toArray();
        object[] toArray(object[] a);
    }

    public interface Set : Collection
    {
    }

    public interface List : Collection
    {
        object get(int index);
        object set(int index, object o);
    }

    public interface Map
    {
        int size();
        bool containsKey(object key);
        object get(object key);
        object put(object key, object value);
        object remove(object key);
        void clear();
        Set entrySet();

        public interface Entry
        {
            object getKey();
            object getValue();
        }
    }

    internal static class U
    {
        internal static bool Eq(object a, object b) { return a == null ? b == null : a.Equals(b); }
        internal static int Hash(object o) { return o == null ? 0 : o.GetHashCode(); }
        internal static string Str(object o) { return o == null ? "null" : o.ToString(); }

        // Comparable, then IComparable; strings compare by UTF-16 code unit as in Java.
        internal static int Natural(object a, object b)
        {
            if (a is string sa && b is string sb) return com.ms.vjsharp.lang.StringImpl.compareTo(sa, sb);
            if (a is java.lang.Comparable c) return c.compareTo(b);
            if (a is global::System.IComparable ic) return ic.CompareTo(b);
            // Java throws ClassCastException for an element that is not Comparable; this stub
            // throws System.InvalidCastException.
            throw new global::System.InvalidCastException(a.GetType().FullName + " is not Comparable");
        }

        // Stable, like Java's merge sort.
        internal static void Sort(object[] a, Comparator c)
        {
            var cmp = Comparer<object>.Create(c == null ? Natural : c.compare);
            object[] sorted = a.OrderBy(x => x, cmp).ToArray();
            SysArray.Copy(sorted, a, a.Length);
        }
    }

    public abstract class AbstractCollection : Collection
    {
        public abstract Iterator iterator();
        public abstract int size();
        /// <summary>
        /// Java throws java.lang.UnsupportedOperationException here; this stub throws
        /// System.NotSupportedException. AbstractList's add(int, object) and remove(int) do the
        /// same, so a catch of the Java type misses these.
        /// </summary>
        public virtual bool add(object o) { throw new NotSupported(); }
        public virtual bool addAll(Collection c)
        {
            bool changed = false;
            for (Iterator i = c.iterator(); i.hasNext();)
                if (add(i.next())) changed = true;
            return changed;
        }
        public virtual void clear()
        {
            for (Iterator i = iterator(); i.hasNext();) { i.next(); i.remove(); }
        }
        public virtual bool contains(object o)
        {
            for (Iterator i = iterator(); i.hasNext();)
                if (U.Eq(o, i.next())) return true;
            return false;
        }
        public virtual bool containsAll(Collection c)
        {
            for (Iterator i = c.iterator(); i.hasNext();)
                if (!contains(i.next())) return false;
            return true;
        }
        public virtual object[] toArray() { return toArray(new object[0]); }
        public virtual object[] toArray(object[] a)
        {
            int n = size();
            if (a.Length < n) a = (object[])SysArray.CreateInstance(a.GetType().GetElementType(), n);
            int k = 0;
            for (Iterator i = iterator(); i.hasNext();) a[k++] = i.next();
            if (a.Length > n) a[n] = null;
            return a;
        }
        public override string ToString()
        {
            var sb = new global::System.Text.StringBuilder("[");
            for (Iterator i = iterator(); i.hasNext();)
            {
                object o = i.next();
                sb.Append(o == this ? "(this Collection)" : U.Str(o));
                if (i.hasNext()) sb.Append(", ");
            }
            return sb.Append(']').ToString();
        }
    }

    public abstract class AbstractList : AbstractCollection, List
    {
        public abstract object get(int index);
        public abstract object set(int index, object o);
        public virtual void add(int index, object o) { throw new NotSupported(); }
        public virtual object remove(int index) { throw new NotSupported(); }
        public virtual int indexOf(object o)
        {
            int n = size();
            for (int i = 0; i < n; i++)
                if (U.Eq(o, get(i))) return i;
            return -1;
        }
        public override Iterator iterator() { return new Itr(this); }
        public virtual ListIterator listIterator() { return new Itr(this); }
        public override bool Equals(object o)
        {
            if (o == this) return true;
            if (!(o is List l) || l.size() != size()) return false;
            Iterator a = iterator(), b = l.iterator();
            while (a.hasNext())
                if (!U.Eq(a.next(), b.next())) return false;
            return true;
        }
        public override int GetHashCode()
        {
            int h = 1;
            for (Iterator i = iterator(); i.hasNext();) h = 31 * h + U.Hash(i.next());
            return h;
        }

        /// <summary>
        /// Java's AbstractList iterator checks a modification count and throws
        /// ConcurrentModificationException when the list changes outside the iterator. This
        /// iterator has no such check and just reads by index.
        /// </summary>
        private sealed class Itr : ListIterator
        {
            private readonly AbstractList list;
            private int cursor;
            private int last = -1;
            internal Itr(AbstractList list) { this.list = list; }
            public bool hasNext() { return cursor < list.size(); }
            public object next()
            {
                // Java throws NoSuchElementException here, and IllegalStateException for remove
                // before next. This stub throws System.InvalidOperationException for both, through
                // the NoSuchElement alias, as do the map iterators, the key enumeration and
                // StringTokenizer.
                if (cursor >= list.size()) throw new NoSuchElement("no more elements");
                last = cursor;
                return list.get(cursor++);
            }
            public void remove()
            {
                if (last < 0) throw new NoSuchElement("next() not called");
                list.remove(last);
                cursor = last;
                last = -1;
            }
        }
    }

    public class ArrayList : AbstractList
    {
        private readonly List<object> items;
        public ArrayList() { items = new List<object>(); }
        public ArrayList(Collection c)
        {
            items = new List<object>(c.size());
            for (Iterator i = c.iterator(); i.hasNext();) items.Add(i.next());
        }
        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from List&lt;object&gt;, not
        /// Java's IndexOutOfBoundsException. The same holds for set, add(int, object) and
        /// remove(int).
        /// </summary>
        public override object get(int index) { return items[index]; }
        public override int size() { return items.Count; }
        public override object set(int index, object o) { object old = items[index]; items[index] = o; return old; }
        public override bool add(object o) { items.Add(o); return true; }
        public override void add(int index, object o) { items.Insert(index, o); }
        public override object remove(int index) { object old = items[index]; items.RemoveAt(index); return old; }
        public override void clear() { items.Clear(); }
        public override int indexOf(object o) { return items.IndexOf(o); }
    }

    // Named only in using aliases.
    public class Vector
    {
    }

    internal sealed class ArrayAsList : AbstractList
    {
        private readonly object[] a;
        internal ArrayAsList(object[] a) { this.a = a ?? throw new java.lang.NullPointerException(); }
        public override object get(int index) { return a[index]; }
        public override int size() { return a.Length; }
        public override object set(int index, object o) { object old = a[index]; a[index] = o; return old; }
    }

    // Storage shared by HashMap and Hashtable: keys by Equals/GetHashCode, null key allowed through a sentinel.
    internal sealed class MapCore
    {
        private static readonly object NullKey = new object();
        private readonly Dictionary<object, object> d;
        internal MapCore(int capacity) { d = new Dictionary<object, object>(capacity); }
        private static object In(object k) { return k ?? NullKey; }
        private static object Out(object k) { return k == NullKey ? null : k; }
        internal int Count { get { return d.Count; } }
        internal bool ContainsKey(object k) { return d.ContainsKey(In(k)); }
        internal object Get(object k) { return d.TryGetValue(In(k), out object v) ? v : null; }
        internal object Put(object k, object v)
        {
            d.TryGetValue(In(k), out object old);
            d[In(k)] = v;
            return old;
        }
        internal object Remove(object k) { return d.Remove(In(k), out object old) ? old : null; }
        internal void Clear() { d.Clear(); }
        internal List<object> Keys() { return d.Keys.Select(Out).ToList(); }
        internal Set KeySet() { return new View(this, 0); }
        internal Collection Values() { return new View(this, 1); }
        internal Set EntrySet() { return new View(this, 2); }

        internal bool MapEquals(Map m)
        {
            if (m.size() != d.Count) return false;
            foreach (var kv in d)
            {
                object k = Out(kv.Key);
                if (!m.containsKey(k) || !U.Eq(kv.Value, m.get(k))) return false;
            }
            return true;
        }
        internal int MapHash()
        {
            int h = 0;
            foreach (var kv in d) h += U.Hash(Out(kv.Key)) ^ U.Hash(kv.Value);
            return h;
        }
        internal string MapString()
        {
            return "{" + string.Join(", ", d.Select(kv => U.Str(Out(kv.Key)) + "=" + U.Str(kv.Value))) + "}";
        }

        // Live view of keys (0), values (1) or entries (2); iterators walk a snapshot of the keys and remove through the map.
        private sealed class View : AbstractCollection, Set
        {
            private readonly MapCore core;
            private readonly int kind;
            internal View(MapCore core, int kind) { this.core = core; this.kind = kind; }
            public override int size() { return core.Count; }
            public override Iterator iterator() { return new KeyItr(core, kind); }
            public override bool Equals(object o)
            {
                if (o == this) return true;
                if (kind == 1 || !(o is Set s) || s.size() != size()) return base.Equals(o);
                for (Iterator i = s.iterator(); i.hasNext();) if (!contains(i.next())) return false;
                return true;
            }
            public override int GetHashCode()
            {
                if (kind == 1) return base.GetHashCode();
                int h = 0;
                for (Iterator i = iterator(); i.hasNext();) h += U.Hash(i.next());
                return h;
            }
        }

        private sealed class KeyItr : Iterator
        {
            private readonly MapCore core;
            private readonly int kind;
            private readonly List<object> keys;
            private int pos;
            private bool canRemove;
            /// <summary>
            /// Java's map view iterators fail fast with ConcurrentModificationException when the
            /// map changes other than through the iterator. Here the keys are copied up front, so
            /// nothing is thrown: a key removed meanwhile is still visited, with a null value for
            /// values and entries, and a key added meanwhile is not visited.
            /// </summary>
            internal KeyItr(MapCore core, int kind) { this.core = core; this.kind = kind; keys = core.Keys(); }
            public bool hasNext() { return pos < keys.Count; }
            public object next()
            {
                if (pos >= keys.Count) throw new NoSuchElement("no more elements");
                object k = keys[pos++];
                canRemove = true;
                if (kind == 0) return k;
                if (kind == 1) return core.Get(k);
                return new MapEntry(k, core.Get(k));
            }
            public void remove()
            {
                if (!canRemove) throw new NoSuchElement("next() not called");
                core.Remove(keys[pos - 1]);
                canRemove = false;
            }
        }
    }

    internal sealed class MapEntry : Map.Entry
    {
        private readonly object key;
        private readonly object value;
        internal MapEntry(object key, object value) { this.key = key; this.value = value; }
        public object getKey() { return key; }
        public object getValue() { return value; }
        public override bool Equals(object o) { return o is Map.Entry e && U.Eq(key, e.getKey()) && U.Eq(value, e.getValue()); }
        public override int GetHashCode() { return U.Hash(key) ^ U.Hash(value); }
        public override string ToString() { return U.Str(key) + "=" + U.Str(value); }
    }

    internal sealed class KeyEnumeration : Enumeration
    {
        private readonly List<object> items;
        private int pos;
        internal KeyEnumeration(List<object> items) { this.items = items; }
        public bool hasMoreElements() { return pos < items.Count; }
        public object nextElement()
        {
            if (pos >= items.Count) throw new NoSuchElement("no more elements");
            return items[pos++];
        }
    }

    public abstract class AbstractMap : Map
    {
        public abstract int size();
        public virtual bool isEmpty() { return size() == 0; }
        public abstract bool containsKey(object key);
        public abstract object get(object key);
        public abstract object put(object key, object value);
        public abstract object remove(object key);
        public abstract void clear();
        public abstract Set keySet();
        public abstract Collection values();
        public abstract Set entrySet();
    }

    public class HashMap : AbstractMap
    {
        private readonly MapCore core;
        public HashMap() { core = new MapCore(0); }
        /// <summary>
        /// Java's HashMap(int) throws IllegalArgumentException for a negative capacity; this stub
        /// takes it as zero.
        /// </summary>
        public HashMap(int initialCapacity) { core = new MapCore(global::System.Math.Max(0, initialCapacity)); }
        public override int size() { return core.Count; }
        public override bool containsKey(object key) { return core.ContainsKey(key); }
        public override object get(object key) { return core.Get(key); }
        public override object put(object key, object value) { return core.Put(key, value); }
        public override object remove(object key) { return core.Remove(key); }
        public override void clear() { core.Clear(); }
        public override Set keySet() { return core.KeySet(); }
        public override Collection values() { return core.Values(); }
        public override Set entrySet() { return core.EntrySet(); }
        public override bool Equals(object o) { return o == this || (o is Map m && core.MapEquals(m)); }
        public override int GetHashCode() { return core.MapHash(); }
        public override string ToString() { return core.MapString(); }
    }

    public class Hashtable : Map
    {
        private readonly MapCore core;
        public Hashtable() { core = new MapCore(0); }
        /// <summary>
        /// Java throws IllegalArgumentException for a negative capacity, or for a load factor that
        /// is zero, negative or NaN. This stub takes a negative capacity as zero and ignores
        /// loadFactor.
        /// </summary>
        public Hashtable(int initialCapacity, float loadFactor) { core = new MapCore(global::System.Math.Max(0, initialCapacity)); }
        private static object NotNull(object o) { return o ?? throw new java.lang.NullPointerException(); }
        public virtual int size() { lock (this) return core.Count; }
        public virtual bool containsKey(object key) { lock (this) return core.ContainsKey(NotNull(key)); }
        public virtual object get(object key) { lock (this) return core.Get(NotNull(key)); }
        public virtual object put(object key, object value)
        {
            NotNull(value);
            lock (this) return core.Put(NotNull(key), value);
        }
        public virtual object remove(object key) { lock (this) return core.Remove(NotNull(key)); }
        public virtual void clear() { lock (this) core.Clear(); }
        public virtual Enumeration keys() { lock (this) return new KeyEnumeration(core.Keys()); }
        /// <summary>
        /// Java's Hashtable returns views synchronized on the table. These three views reach the
        /// shared storage without the lock that the other members take.
        /// </summary>
        public virtual Set keySet() { return core.KeySet(); }
        public virtual Collection values() { return core.Values(); }
        public virtual Set entrySet() { return core.EntrySet(); }
        public override bool Equals(object o) { lock (this) return o == this || (o is Map m && core.MapEquals(m)); }
        public override int GetHashCode() { lock (this) return core.MapHash(); }
        public override string ToString() { lock (this) return core.MapString(); }
    }

    public class Properties : Hashtable
    {
        public Properties() { }
        public virtual string getProperty(string key, string defaultValue = null) { return get(key) as string ?? defaultValue; }

        // Java's properties syntax: ISO-8859-1, '#'/'!' comments, key ends at '=', ':' or white space, '\' escapes and line continuation.
        public virtual void load(java.io.InputStream inStream)
        {
            var ms = new global::System.IO.MemoryStream();
            var buf = new sbyte[8192];
            int n;
            while ((n = inStream.read(buf, 0, buf.Length)) > 0) ms.Write((byte[])(object)buf, 0, n);
            string text = global::System.Text.Encoding.Latin1.GetString(ms.ToArray());
            string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimStart(' ', '\t', '\f');
                if (line.Length == 0 || line[0] == '#' || line[0] == '!') continue;
                while (EndsWithContinuation(line) && i + 1 < lines.Length)
                    line = line.Substring(0, line.Length - 1) + lines[++i].TrimStart(' ', '\t', '\f');
                if (EndsWithContinuation(line)) line = line.Substring(0, line.Length - 1);
                int k = 0;
                var key = new global::System.Text.StringBuilder();
                while (k < line.Length && line[k] != '=' && line[k] != ':' && line[k] != ' ' && line[k] != '\t' && line[k] != '\f')
                {
                    if (line[k] == '\\' && k + 1 < line.Length) k = Unescape(line, k + 1, key);
                    else key.Append(line[k++]);
                }
                while (k < line.Length && (line[k] == ' ' || line[k] == '\t' || line[k] == '\f')) k++;
                if (k < line.Length && (line[k] == '=' || line[k] == ':')) k++;
                while (k < line.Length && (line[k] == ' ' || line[k] == '\t' || line[k] == '\f')) k++;
                var value = new global::System.Text.StringBuilder();
                while (k < line.Length)
                {
                    if (line[k] == '\\' && k + 1 < line.Length) k = Unescape(line, k + 1, value);
                    else value.Append(line[k++]);
                }
                put(key.ToString(), value.ToString());
            }
        }

        private static bool EndsWithContinuation(string line)
        {
            int slashes = 0;
            for (int i = line.Length - 1; i >= 0 && line[i] == '\\'; i--) slashes++;
            return slashes % 2 == 1;
        }

        private static int Unescape(string s, int k, global::System.Text.StringBuilder sb)
        {
            char c = s[k];
            switch (c)
            {
                case 't': sb.Append('\t'); return k + 1;
                case 'n': sb.Append('\n'); return k + 1;
                case 'r': sb.Append('\r'); return k + 1;
                case 'f': sb.Append('\f'); return k + 1;
                case 'u':
                    if (k + 5 <= s.Length && int.TryParse(s.Substring(k + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int u))
                    {
                        sb.Append((char)u);
                        return k + 5;
                    }
                    // Java throws IllegalArgumentException with this message; this stub throws
                    // System.ArgumentException. NumberStyles.HexNumber also accepts leading or
                    // trailing white space within the four characters, which Java rejects.
                    throw new global::System.ArgumentException("Malformed \\uxxxx encoding.");
                default: sb.Append(c); return k + 1;
            }
        }
    }

    public sealed class Collections
    {
        public static void sort(List list) { sort(list, null); }
        public static void sort(List list, Comparator c)
        {
            object[] a = list.toArray(new object[list.size()]);
            U.Sort(a, c);
            for (int i = 0; i < a.Length; i++) list.set(i, a[i]);
        }
        public static int binarySearch(List list, object key, Comparator c)
        {
            int low = 0, high = list.size() - 1;
            while (low <= high)
            {
                int mid = (int)((uint)(low + high) >> 1);
                object v = list.get(mid);
                int cmp = c == null ? U.Natural(v, key) : c.compare(v, key);
                if (cmp < 0) low = mid + 1;
                else if (cmp > 0) high = mid - 1;
                else return mid;
            }
            return -(low + 1);
        }
        public static Map synchronizedMap(Map m) { return new SynchronizedMap(m ?? throw new java.lang.NullPointerException()); }

        private sealed class SynchronizedMap : Map
        {
            private readonly Map m;
            internal SynchronizedMap(Map m) { this.m = m; }
            public int size() { lock (this) return m.size(); }
            public bool containsKey(object key) { lock (this) return m.containsKey(key); }
            public object get(object key) { lock (this) return m.get(key); }
            public object put(object key, object value) { lock (this) return m.put(key, value); }
            public object remove(object key) { lock (this) return m.remove(key); }
            public void clear() { lock (this) m.clear(); }
            /// <summary>
            /// Java's synchronizedMap wraps entrySet in a set synchronized on the same lock. This
            /// stub returns the inner map's set unwrapped, so walking it is not guarded.
            /// </summary>
            public Set entrySet() { lock (this) return m.entrySet(); }
            public override bool Equals(object o) { lock (this) return o == this || m.Equals(o); }
            public override int GetHashCode() { lock (this) return m.GetHashCode(); }
            public override string ToString() { lock (this) return m.ToString(); }
        }
    }

    public sealed class Arrays
    {
        public static List asList(object[] a) { return new ArrayAsList(a); }
        public static void sort(int[] a) { SysArray.Sort(a); }
        public static void sort(object[] a) { U.Sort(a, null); }
        public static void sort(object[] a, Comparator c) { U.Sort(a, c); }
    }

    public class StringTokenizer
    {
        private readonly string str;
        private readonly string delims;
        private int pos;
        public StringTokenizer(string str, string delim) { this.str = str; delims = delim; }
        private void SkipDelims() { while (pos < str.Length && delims.IndexOf(str[pos]) >= 0) pos++; }
        public virtual bool hasMoreTokens() { SkipDelims(); return pos < str.Length; }
        public virtual string nextToken()
        {
            SkipDelims();
            if (pos >= str.Length) throw new NoSuchElement("no more tokens");
            int start = pos;
            while (pos < str.Length && delims.IndexOf(str[pos]) < 0) pos++;
            return str.Substring(start, pos - start);
        }
    }

    public class Date
    {
        internal readonly long millis;
        internal Date(long millis) { this.millis = millis; }
        internal global::System.DateTime Local { get { return global::System.DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime; } }
    }

    public abstract class Calendar
    {
        public const int YEAR = 1;
        internal long millis = global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public static Calendar getInstance() { return new GregorianCalendar(); }
        public virtual Date getTime() { return new Date(millis); }
        // Field numbers as in Java (YEAR 1, MONTH 2 zero-based, DATE 5, DAY_OF_YEAR 6, DAY_OF_WEEK 7, HOUR_OF_DAY 11, MINUTE 12, SECOND 13, MILLISECOND 14).
        public virtual int get(int field)
        {
            global::System.DateTime t = new Date(millis).Local;
            switch (field)
            {
                case 1: return t.Year;
                case 2: return t.Month - 1;
                case 5: return t.Day;
                case 6: return t.DayOfYear;
                case 7: return (int)t.DayOfWeek + 1;
                case 11: return t.Hour;
                case 12: return t.Minute;
                case 13: return t.Second;
                case 14: return t.Millisecond;
                // Java's Calendar.get also answers fields missing from this switch, such as ERA,
                // WEEK_OF_YEAR, AM_PM or HOUR; here they throw System.ArgumentException.
                default: throw new global::System.ArgumentException("unsupported calendar field " + field);
            }
        }
    }

    public class GregorianCalendar : Calendar
    {
        public GregorianCalendar() { }
    }

    public abstract class ResourceBundle
    {
        // A manifest resource NAME.properties in a loaded assembly (the project embeds its bundle).
        public static ResourceBundle getBundle(string baseName)
        {
            var props = new Properties();
            foreach (var asm in global::System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                using (var s = asm.GetManifestResourceStream(baseName + ".properties"))
                    if (s != null) { props.load(new java.io.ByteArrayInputStream(ReadAll(s))); return new PropertyResourceBundle(props); }
            }
            // Java's getBundle also tries locale-specific names such as baseName_en and bundle
            // classes, and throws MissingResourceException. This stub looks only for the plain
            // name and throws a plain RuntimeException.
            throw new java.lang.RuntimeException("Can't find bundle for base name " + baseName);
        }

        private static sbyte[] ReadAll(global::System.IO.Stream s)
        {
            var ms = new global::System.IO.MemoryStream();
            s.CopyTo(ms);
            return (sbyte[])(object)ms.ToArray();
        }

        /// <summary>
        /// Unlike Java's PropertyResourceBundle, this class and its base expose no getString or
        /// getObject, so the loaded properties cannot be read back through the bundle.
        /// </summary>
        private sealed class PropertyResourceBundle : ResourceBundle
        {
            private readonly Properties props;
            internal PropertyResourceBundle(Properties props) { this.props = props; }
        }
    }
}
