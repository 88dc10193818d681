// Replacement of the Visual J# runtime (vjslib): java.io streams, files and object serialization over System.IO.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using SysStream = System.IO.Stream;

namespace java.io
{
    public class IOException : java.lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class EOFException : IOException
    {
        public EOFException() { }
    }

    public interface Serializable
    {
    }

    public interface FilenameFilter
    {
        bool accept(File dir, string name);
    }

    internal static class Io
    {
        // The platform charset of strings turned into bytes and of text files read as characters.
        internal static readonly Encoding Charset = new UTF8Encoding(false);

        internal static byte[] B(sbyte[] b) { return (byte[])(object)b; }

        // Paths written for Windows ('\' separators) work here too.
        internal static string Sep(string path)
        {
            if (path == null) throw new java.lang.NullPointerException();
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        // As on the file system the J# runtime ran on, names ignore case: a path that does not exist as
        // written names the entry (each directory on the way, then the last name) that differs only in case.
        internal static string P(string path)
        {
            path = Sep(path);
            if (Path.DirectorySeparatorChar != '/' || Path.Exists(path)) return path;
            string dir = null;
            foreach (string name in path.Split('/'))
            {
                string p = dir == null ? name : dir + "/" + name;
                string parent = dir == null ? "." : dir.Length == 0 ? "/" : dir;
                if (name.Length > 0 && name != "." && name != ".." && !Path.Exists(p) && Directory.Exists(parent))
                {
                    string match = Directory.EnumerateFileSystemEntries(parent).Select(Path.GetFileName)
                        .Where(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.Ordinal).FirstOrDefault();
                    if (match != null) p = dir == null ? match : dir + "/" + match;
                }
                dir = p;
            }
            return dir;
        }

        internal static IOException Wrap(System.Exception e)
        {
            if (e is IOException j) return j;
            if (e is EndOfStreamException) return new EOFException();
            if (e is ObjectDisposedException) return new IOException("Stream closed");
            return new IOException(e.Message);
        }

        internal static T Do<T>(Func<T> f)
        {
            try { return f(); }
            catch (System.Exception e) when (e is System.IO.IOException || e is ObjectDisposedException || e is UnauthorizedAccessException || e is NotSupportedException)
            { throw Wrap(e); }
        }

        internal static void Do(Action f) { Do(() => { f(); return 0; }); }

        internal static FileStream Open(string path, FileMode mode, FileAccess access)
        {
            path = P(path);
            try
            {
                if (Directory.Exists(path)) throw new FileNotFoundException(path + " (Is a directory)");
                return new FileStream(path, mode, access, FileShare.ReadWrite | FileShare.Delete);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException)
            { throw new FileNotFoundException(path + " (" + e.Message + ")"); }
        }
    }

    public abstract class InputStream
    {
        internal SysStream s;
        protected InputStream() { }
        internal InputStream(SysStream s) { this.s = s; }
        public virtual int read(sbyte[] b, int off, int len)
        {
            if (len == 0) return 0;
            return Io.Do(() => { int n = s.Read(Io.B(b), off, len); return n == 0 ? -1 : n; });
        }
        public virtual int available()
        {
            return Io.Do(() => s.CanSeek ? (int)Math.Min(int.MaxValue, Math.Max(0L, s.Length - s.Position)) : 0);
        }
        public virtual void close() { Io.Do(() => s.Dispose()); }
    }

    public abstract class OutputStream
    {
        internal SysStream s;
        protected OutputStream() { }
        internal OutputStream(SysStream s) { this.s = s; }
        public virtual void write(sbyte[] b) { write(b, 0, b.Length); }
        public virtual void write(sbyte[] b, int off, int len) { Io.Do(() => s.Write(Io.B(b), off, len)); }
        public virtual void flush() { Io.Do(() => s.Flush()); }
        public virtual void close() { Io.Do(() => { s.Flush(); s.Dispose(); }); }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(string name) : base(Io.Open(name, FileMode.Open, FileAccess.Read)) { }
        public FileInputStream(File file) : this(file.getPath()) { }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name) : base(Io.Open(name, FileMode.Create, FileAccess.Write)) { }
    }

    public class BufferedInputStream : InputStream
    {
        public BufferedInputStream(InputStream input) : base(new BufferedStream(input.s)) { }
    }

    public class BufferedOutputStream : OutputStream
    {
        public BufferedOutputStream(OutputStream output) : base(new BufferedStream(output.s)) { }
    }

    public class ByteArrayInputStream : InputStream
    {
        public ByteArrayInputStream(sbyte[] buf) : base(new MemoryStream(Io.B(buf), false)) { }
    }

    public class ByteArrayOutputStream : OutputStream
    {
        public ByteArrayOutputStream() : base(new MemoryStream()) { }
        public virtual sbyte[] toByteArray() { return (sbyte[])(object)((MemoryStream)s).ToArray(); }
        public override void close() { }
    }

    public class DataInputStream : InputStream
    {
        private readonly byte[] buf = new byte[8];
        public DataInputStream(InputStream input) : base(input.s) { }

        private byte[] ReadFully(byte[] b, int n)
        {
            int off = 0;
            try
            {
                while (off < n)
                {
                    int r = s.Read(b, off, n - off);
                    if (r <= 0) throw new EOFException();
                    off += r;
                }
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is ObjectDisposedException) { throw Io.Wrap(e); }
            return b;
        }
        public short readShort() { return BinaryPrimitives.ReadInt16BigEndian(ReadFully(buf, 2)); }
        public int readInt() { return BinaryPrimitives.ReadInt32BigEndian(ReadFully(buf, 4)); }
        public long readLong() { return BinaryPrimitives.ReadInt64BigEndian(ReadFully(buf, 8)); }
        public double readDouble() { return BitConverter.Int64BitsToDouble(readLong()); }
        public string readUTF()
        {
            int len = BinaryPrimitives.ReadUInt16BigEndian(ReadFully(buf, 2));
            return ModifiedUtf8.Decode(ReadFully(new byte[len], len));
        }
    }

    public class DataOutputStream : OutputStream
    {
        private readonly byte[] buf = new byte[8];
        public DataOutputStream(OutputStream output) : base(output.s) { }
        private void W(byte[] b, int n)
        {
            try { s.Write(b, 0, n); }
            catch (System.Exception e) when (e is System.IO.IOException || e is ObjectDisposedException || e is NotSupportedException) { throw Io.Wrap(e); }
        }
        public void writeInt(int v) { BinaryPrimitives.WriteInt32BigEndian(buf, v); W(buf, 4); }
        public void writeLong(long v) { BinaryPrimitives.WriteInt64BigEndian(buf, v); W(buf, 8); }
        public void writeDouble(double v) { writeLong(double.IsNaN(v) ? 0x7ff8000000000000L : BitConverter.DoubleToInt64Bits(v)); }
        public void writeUTF(string str)
        {
            byte[] b = ModifiedUtf8.Encode(str);
            W(b, b.Length);
        }
    }

    // Java's modified UTF-8 with a two-byte length: U+0000 as C0 80, surrogates encoded one by one.
    internal static class ModifiedUtf8
    {
        internal static byte[] Encode(string str)
        {
            int len = 0;
            foreach (char c in str) len += c >= 1 && c <= 0x7F ? 1 : c > 0x7FF ? 3 : 2;
            // A string that is too long here, and malformed bytes in Decode, raise a plain
            // IOException, while Java raises UTFDataFormatException, a subclass of IOException; a
            // catch of IOException sees both alike, but a catch of the subclass does not fire
            // here.
            if (len > 65535) throw new IOException("encoded string too long: " + len + " bytes");
            var b = new byte[len + 2];
            b[0] = (byte)(len >> 8);
            b[1] = (byte)len;
            int k = 2;
            foreach (char c in str)
            {
                if (c >= 1 && c <= 0x7F) b[k++] = (byte)c;
                else if (c > 0x7FF)
                {
                    b[k++] = (byte)(0xE0 | (c >> 12));
                    b[k++] = (byte)(0x80 | ((c >> 6) & 0x3F));
                    b[k++] = (byte)(0x80 | (c & 0x3F));
                }
                else
                {
                    b[k++] = (byte)(0xC0 | (c >> 6));
                    b[k++] = (byte)(0x80 | (c & 0x3F));
                }
            }
            return b;
        }

        internal static string Decode(byte[] b)
        {
            var sb = new StringBuilder(b.Length);
            int i = 0;
            while (i < b.Length)
            {
                int c = b[i];
                if (c < 0x80) { sb.Append((char)c); i++; }
                else if ((c & 0xE0) == 0xC0 && i + 1 < b.Length && (b[i + 1] & 0xC0) == 0x80)
                {
                    sb.Append((char)(((c & 0x1F) << 6) | (b[i + 1] & 0x3F)));
                    i += 2;
                }
                else if ((c & 0xF0) == 0xE0 && i + 2 < b.Length && (b[i + 1] & 0xC0) == 0x80 && (b[i + 2] & 0xC0) == 0x80)
                {
                    sb.Append((char)(((c & 0x0F) << 12) | ((b[i + 1] & 0x3F) << 6) | (b[i + 2] & 0x3F)));
                    i += 3;
                }
                else throw new IOException("malformed input around byte " + i);
            }
            return sb.ToString();
        }
    }

    public class PrintStream : OutputStream
    {
        private readonly bool autoFlush;
        public PrintStream(OutputStream output) : base(output.s) { }
        internal PrintStream(SysStream console) : base(console) { autoFlush = true; }
        public virtual void println(string str) { Write((str ?? "null") + Environment.NewLine); }
        private void Write(string str)
        {
            byte[] b = Io.Charset.GetBytes(str);
            // Write failures escape as IOException, while Java's PrintStream never throws from
            // println; it swallows the error and sets a flag that checkError() reports.
            lock (this)
                Io.Do(() => { s.Write(b, 0, b.Length); if (autoFlush) s.Flush(); });
        }
        /// <summary>
        /// Closing a console stream does nothing, while Java's System.out.close() closes the stream
        /// and later prints are lost.
        /// </summary>
        public override void close() { if (!autoFlush) base.close(); }
    }

    public abstract class Reader
    {
        internal TextReader r;
        internal Reader(TextReader r) { this.r = r; }
        public virtual bool ready() { return Io.Do(() => r.Peek() >= 0); }
        public virtual void close() { Io.Do(() => r.Dispose()); }
    }

    public class FileReader : Reader
    {
        /// <summary>
        /// A byte-order mark at the start picks the encoding and is dropped, so the first line
        /// begins with its first real character. Java's FileReader decodes with one fixed charset
        /// and passes a UTF-8 mark through as a U+FEFF character.
        /// </summary>
        public FileReader(string fileName) : base(new StreamReader(Io.Open(fileName, FileMode.Open, FileAccess.Read), Io.Charset, true)) { }
        public FileReader(File file) : this(file.getPath()) { }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader input) : base(input.r) { }
        /// <summary>
        /// The size is ignored, so zero or a negative size is accepted, while Java's BufferedReader
        /// throws IllegalArgumentException for a size of zero or less.
        /// </summary>
        public BufferedReader(Reader input, int size) : base(input.r) { }
        public virtual string readLine()
        {
            try { return r.ReadLine(); }
            catch (System.Exception e) when (e is System.IO.IOException || e is ObjectDisposedException) { throw Io.Wrap(e); }
        }
    }

    public class RandomAccessFile
    {
        private readonly FileStream f;
        public RandomAccessFile(string name, string mode)
        {
            // Any mode containing 'w' opens for reading and writing and any other mode opens
            // read-only, while Java accepts only "r", "rw", "rws" and "rwd" and throws
            // IllegalArgumentException for the rest.
            bool write = mode != null && mode.Contains('w');
            f = Io.Open(name, write ? FileMode.OpenOrCreate : FileMode.Open, write ? FileAccess.ReadWrite : FileAccess.Read);
        }
        // Bytes taken as ISO-8859-1 chars; the line ends at \n, \r or \r\n.
        public string readLine()
        {
            return Io.Do(() =>
            {
                var sb = new StringBuilder();
                int c = -1;
                bool eol = false;
                while (!eol)
                {
                    c = f.ReadByte();
                    if (c == -1 || c == '\n') eol = true;
                    else if (c == '\r')
                    {
                        eol = true;
                        long cur = f.Position;
                        if (f.ReadByte() != '\n') f.Position = cur;
                    }
                    else sb.Append((char)c);
                }
                return c == -1 && sb.Length == 0 ? null : sb.ToString();
            });
        }
        public void seek(long pos) { Io.Do(() => { f.Position = pos; }); }
        public long getFilePointer() { return Io.Do(() => f.Position); }
        public void close() { Io.Do(() => f.Dispose()); }
    }

    public class File
    {
        public static readonly string separator = Path.DirectorySeparatorChar.ToString();
        private readonly string path;

        public File(string pathname) { path = Normalize(Io.Sep(pathname)); }
        public File(File parent, string child)
        {
            child = Io.Sep(child);
            path = parent == null ? Normalize(child) : Normalize(parent.path.EndsWith(separator) ? parent.path + child : parent.path + separator + child);
        }

        private static string Normalize(string p)
        {
            string sep = separator;
            while (p.Contains(sep + sep)) p = p.Replace(sep + sep, sep);
            return p.Length > 1 && p.EndsWith(sep) ? p.Substring(0, p.Length - 1) : p;
        }

        internal string getPath() { return path; }
        public string getName() { int i = path.LastIndexOf(Path.DirectorySeparatorChar); return i < 0 ? path : path.Substring(i + 1); }
        public string getAbsolutePath() { return Path.IsPathRooted(path) ? path : Path.Combine(Environment.CurrentDirectory, path); }
        // The file system is reached through the name Io.P resolves; the path stays as written.
        private string R { get { return Io.P(path); } }
        public string getCanonicalPath() { return Io.Do(() => Path.GetFullPath(R)); }
        public bool exists() { return Path.Exists(R); }
        public bool isDirectory() { return Directory.Exists(R); }
        public long lastModified()
        {
            string r = R;
            if (!Path.Exists(r)) return 0;
            DateTime t = Directory.Exists(r) ? Directory.GetLastWriteTimeUtc(r) : System.IO.File.GetLastWriteTimeUtc(r);
            return new DateTimeOffset(t).ToUnixTimeMilliseconds();
        }
        public bool delete()
        {
            string r = R;
            try
            {
                if (System.IO.File.Exists(r)) { System.IO.File.Delete(r); return true; }
                if (Directory.Exists(r)) { Directory.Delete(r, false); return true; }
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { }
            return false;
        }
        public File[] listFiles() { return listFiles(null); }
        public File[] listFiles(FilenameFilter filter)
        {
            string r = R;
            if (!Directory.Exists(r)) return null;
            try
            {
                // Names come sorted by ordinal comparison, while Java's listFiles guarantees no
                // order.
                return Directory.GetFileSystemEntries(r).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal)
                    .Where(n => filter == null || filter.accept(this, n)).Select(n => new File(this, n)).ToArray();
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { return null; }
        }
        public bool mkdirs()
        {
            if (exists()) return false;
            try { Directory.CreateDirectory(R); return true; }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { return false; }
        }
        public bool renameTo(File dest)
        {
            string r = R;
            try
            {
                if (System.IO.File.Exists(r)) { System.IO.File.Move(r, dest.R, false); return true; }
                if (Directory.Exists(r)) { Directory.Move(r, dest.R); return true; }
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { }
            return false;
        }
        public override bool Equals(object o) { return o is File f && f.path == path; }
        /// <summary>
        /// XORs with the same constant as Java's File.hashCode, but the .NET string hash is
        /// randomized per process, so the value differs between runs, where Java's is the same for
        /// the same path in every run.
        /// </summary>
        public override int GetHashCode() { return path.GetHashCode() ^ 1234321; }
        public override string ToString() { return path; }
    }

    // Object graphs in a private binary form: references shared by handle, classes by assembly-qualified name,
    // instance fields (all access levels, base classes first, sorted by name), honouring private writeObject/readObject hooks.
    internal static class Ser
    {
        internal const int Magic = 0x4A534552;
        internal const byte NULL = 0, REF = 1, STR = 2, PRIM = 3, ENUM = 4, ARR = 5, OBJ = 6, JMAP = 7, JCOLL = 8, NDICT = 9, NLIST = 10, TYPE = 11;

        private static readonly ConcurrentDictionary<Type, FieldInfo[]> fields = new ConcurrentDictionary<Type, FieldInfo[]>();
        private static readonly ConcurrentDictionary<Type, Type[]> chains = new ConcurrentDictionary<Type, Type[]>();

        internal static FieldInfo[] Fields(Type t)
        {
            return fields.GetOrAdd(t, x => x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => (f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.FieldType.IsPointer && !f.FieldType.IsByRefLike
                    && f.FieldType != typeof(IntPtr) && f.FieldType != typeof(UIntPtr))
                .OrderBy(f => f.Name, StringComparer.Ordinal).ToArray());
        }

        // The classes whose fields are stored, base first; System.Exception's own state is left out.
        internal static Type[] Chain(Type t)
        {
            return chains.GetOrAdd(t, x =>
            {
                var l = new List<Type>();
                for (Type c = x; c != null && c != typeof(object) && c != typeof(ValueType); c = c.BaseType)
                    if (c != typeof(System.Exception) && c != typeof(MarshalByRefObject)) l.Add(c);
                l.Reverse();
                return l.ToArray();
            });
        }

        internal static MethodInfo Hook(Type t, string name, Type param)
        {
            return t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { param }, null);
        }

        internal static void Invoke(MethodInfo m, object o, object arg)
        {
            try { m.Invoke(o, new[] { arg }); }
            catch (TargetInvocationException e) when (e.InnerException != null) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        internal static bool IsPrim(Type t) { return t.IsPrimitive || t == typeof(decimal) || t == typeof(DateTime); }

        internal static void WritePrim(BinaryWriter w, object o)
        {
            TypeCode c = Type.GetTypeCode(o.GetType());
            w.Write((byte)c);
            WriteRaw(w, c, o);
        }

        internal static void WriteRaw(BinaryWriter w, TypeCode c, object o)
        {
            switch (c)
            {
                case TypeCode.Boolean: w.Write((bool)o); break;
                case TypeCode.Char: w.Write((ushort)(char)o); break;
                case TypeCode.SByte: w.Write((sbyte)o); break;
                case TypeCode.Byte: w.Write((byte)o); break;
                case TypeCode.Int16: w.Write((short)o); break;
                case TypeCode.UInt16: w.Write((ushort)o); break;
                case TypeCode.Int32: w.Write((int)o); break;
                case TypeCode.UInt32: w.Write((uint)o); break;
                case TypeCode.Int64: w.Write((long)o); break;
                case TypeCode.UInt64: w.Write((ulong)o); break;
                case TypeCode.Single: w.Write((float)o); break;
                case TypeCode.Double: w.Write((double)o); break;
                case TypeCode.Decimal: w.Write((decimal)o); break;
                case TypeCode.DateTime: w.Write(((DateTime)o).ToBinary()); break;
                default: throw new IOException("not serializable: " + o.GetType().FullName);
            }
        }

        internal static object ReadRaw(BinaryReader r, TypeCode c)
        {
            switch (c)
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Char: return (char)r.ReadUInt16();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                case TypeCode.Decimal: return r.ReadDecimal();
                case TypeCode.DateTime: return DateTime.FromBinary(r.ReadInt64());
                default: throw new IOException("invalid stream: type code " + c);
            }
        }
    }

    public class ObjectOutputStream : OutputStream
    {
        private readonly BinaryWriter w;
        private readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<Type, int> types = new Dictionary<Type, int>();
        private object curObj;
        private Type curType;

        public ObjectOutputStream(OutputStream output) : base(output.s)
        {
            w = new BinaryWriter(s, Encoding.UTF8, true);
            Io.Do(() => w.Write(Ser.Magic));
        }

        /// <summary>
        /// BinaryWriter writes these little-endian, while Java's ObjectOutputStream writes
        /// big-endian, so only this stub's readInt and readLong read them back correctly.
        /// </summary>
        public void writeInt(int v) { Io.Do(() => w.Write(v)); }
        public void writeLong(long v) { Io.Do(() => w.Write(v)); }
        public void writeObject(object o) { Io.Do(() => WriteValue(o)); }
        public void defaultWriteObject()
        {
            // Outside a writeObject hook this throws a plain IOException, where Java throws
            // NotActiveException, a subclass of IOException.
            if (curObj == null) throw new IOException("not in call to writeObject");
            Io.Do(() => WriteFields(curObj, curType));
        }

        private void WriteType(Type t)
        {
            if (types.TryGetValue(t, out int h)) { w.Write(h); return; }
            w.Write(-1);
            w.Write(t.AssemblyQualifiedName);
            types[t] = types.Count;
        }

        private void WriteValue(object o)
        {
            // Any object is written whether or not it implements Serializable, where Java throws
            // NotSerializableException, and a delegate is written as null.
            if (o == null || o is Delegate) { w.Write(Ser.NULL); return; }
            // Strings are written in full each time rather than by handle, so two references to
            // one string read back as two equal but separate objects, while Java's stream shares
            // them by handle.
            if (o is string str) { w.Write(Ser.STR); w.Write(str); return; }
            Type t = o.GetType();
            if (Ser.IsPrim(t)) { w.Write(Ser.PRIM); Ser.WritePrim(w, o); return; }
            if (t.IsEnum) { w.Write(Ser.ENUM); WriteType(t); w.Write(Convert.ToInt64(o)); return; }
            if (o is Type ty) { w.Write(Ser.TYPE); WriteType(ty); return; }
            if (handles.TryGetValue(o, out int h)) { w.Write(Ser.REF); w.Write(h); return; }
            handles[o] = handles.Count;
            if (o is Array a)
            {
                if (a.Rank != 1) throw new IOException("not serializable: " + t.FullName);
                Type et = t.GetElementType();
                w.Write(Ser.ARR);
                WriteType(et);
                w.Write(a.Length);
                if (Ser.IsPrim(et))
                {
                    TypeCode c = Type.GetTypeCode(et);
                    foreach (object e in a) Ser.WriteRaw(w, c, e);
                }
                else foreach (object e in a) WriteValue(e);
            }
            else if (o is java.util.Map m)
            {
                w.Write(Ser.JMAP);
                WriteType(t);
                w.Write(m.size());
                for (java.util.Iterator i = m.entrySet().iterator(); i.hasNext();)
                {
                    var e = (java.util.Map.Entry)i.next();
                    WriteValue(e.getKey());
                    WriteValue(e.getValue());
                }
            }
            else if (o is java.util.Collection col)
            {
                w.Write(Ser.JCOLL);
                WriteType(t);
                w.Write(col.size());
                for (java.util.Iterator i = col.iterator(); i.hasNext();) WriteValue(i.next());
            }
            else if (o is IDictionary d && t.Assembly == typeof(object).Assembly)
            {
                w.Write(Ser.NDICT);
                WriteType(t);
                w.Write(d.Count);
                foreach (DictionaryEntry e in d) { WriteValue(e.Key); WriteValue(e.Value); }
            }
            else if (o is IList l && t.Assembly == typeof(object).Assembly)
            {
                w.Write(Ser.NLIST);
                WriteType(t);
                w.Write(l.Count);
                foreach (object e in l) WriteValue(e);
            }
            else
            {
                w.Write(Ser.OBJ);
                WriteType(t);
                foreach (Type c in Ser.Chain(t))
                {
                    MethodInfo hook = Ser.Hook(c, "writeObject", typeof(ObjectOutputStream));
                    if (hook == null) { WriteFields(o, c); continue; }
                    object so = curObj; Type st = curType;
                    curObj = o; curType = c;
                    try { Ser.Invoke(hook, o, this); }
                    finally { curObj = so; curType = st; }
                }
            }
        }

        private void WriteFields(object o, Type c)
        {
            foreach (FieldInfo f in Ser.Fields(c)) WriteValue(f.GetValue(o));
        }

        public override void flush() { Io.Do(() => { w.Flush(); s.Flush(); }); }
        public override void close() { flush(); base.close(); }
    }

    public class ObjectInputStream : InputStream
    {
        private readonly BinaryReader r;
        private readonly List<object> objects = new List<object>();
        private readonly List<Type> types = new List<Type>();
        private object curObj;
        private Type curType;

        public ObjectInputStream(InputStream input) : base(input.s)
        {
            r = new BinaryReader(s, Encoding.UTF8, true);
            // A file written by Java's own ObjectOutputStream starts with a different header and
            // fails here with "invalid stream header", where Java's constructor throws
            // StreamCorruptedException for a bad header.
            if (Io.Do(() => r.ReadInt32()) != Ser.Magic) throw new IOException("invalid stream header");
        }

        public int readInt() { return Io.Do(() => r.ReadInt32()); }
        public long readLong() { return Io.Do(() => r.ReadInt64()); }
        public object readObject() { return Io.Do(() => ReadValue()); }
        public void defaultReadObject()
        {
            if (curObj == null) throw new IOException("not in call to readObject");
            Io.Do(() => ReadFields(curObj, curType));
        }

        private Type ReadType()
        {
            int h = r.ReadInt32();
            if (h >= 0) return types[h];
            string name = r.ReadString();
            Type t = Type.GetType(name, false);
            if (t == null) throw new java.lang.ClassNotFoundException(name);
            types.Add(t);
            return t;
        }

        private static object Create(Type t, Type fallback)
        {
            ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : Activator.CreateInstance(fallback);
        }

        private object ReadValue()
        {
            byte tag = r.ReadByte();
            switch (tag)
            {
                case Ser.NULL: return null;
                case Ser.STR: return r.ReadString();
                case Ser.PRIM: return Ser.ReadRaw(r, (TypeCode)r.ReadByte());
                case Ser.ENUM: { Type t = ReadType(); return Enum.ToObject(t, r.ReadInt64()); }
                case Ser.TYPE: return ReadType();
                case Ser.REF: return objects[r.ReadInt32()];
                case Ser.ARR:
                    {
                        Type et = ReadType();
                        Array a = Array.CreateInstance(et, r.ReadInt32());
                        objects.Add(a);
                        if (Ser.IsPrim(et))
                        {
                            TypeCode c = Type.GetTypeCode(et);
                            for (int i = 0; i < a.Length; i++) a.SetValue(Ser.ReadRaw(r, c), i);
                        }
                        else for (int i = 0; i < a.Length; i++) a.SetValue(ReadValue(), i);
                        return a;
                    }
                case Ser.JMAP:
                    {
                        var m = (java.util.Map)Create(ReadType(), typeof(java.util.HashMap));
                        objects.Add(m);
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++) { object k = ReadValue(); m.put(k, ReadValue()); }
                        return m;
                    }
                case Ser.JCOLL:
                    {
                        var c = (java.util.Collection)Create(ReadType(), typeof(java.util.ArrayList));
                        objects.Add(c);
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++) c.add(ReadValue());
                        return c;
                    }
                case Ser.NDICT:
                    {
                        var d = (IDictionary)Create(ReadType(), typeof(Hashtable));
                        objects.Add(d);
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++) { object k = ReadValue(); d[k] = ReadValue(); }
                        return d;
                    }
                case Ser.NLIST:
                    {
                        var l = (IList)Create(ReadType(), typeof(System.Collections.ArrayList));
                        objects.Add(l);
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++) l.Add(ReadValue());
                        return l;
                    }
                case Ser.OBJ:
                    {
                        Type t = ReadType();
                        // The object is made without running any constructor or field initializer,
                        // so a field not in the stream keeps its zero or null value, while Java
                        // runs the no-argument constructor of the nearest superclass that does not
                        // implement Serializable.
                        object o = RuntimeHelpers.GetUninitializedObject(t);
                        objects.Add(o);
                        foreach (Type c in Ser.Chain(t))
                        {
                            MethodInfo hook = Ser.Hook(c, "readObject", typeof(ObjectInputStream));
                            if (hook == null) { ReadFields(o, c); continue; }
                            object so = curObj; Type st = curType;
                            curObj = o; curType = c;
                            try { Ser.Invoke(hook, o, this); }
                            finally { curObj = so; curType = st; }
                        }
                        return o;
                    }
                default: throw new IOException("invalid stream: tag " + tag);
            }
        }

        private void ReadFields(object o, Type c)
        {
            foreach (FieldInfo f in Ser.Fields(c)) f.SetValue(o, ReadValue());
        }
    }
}
