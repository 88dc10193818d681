// Replacement of the Visual J# runtime (vjslib): java.util.zip over System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace java.util.zip
{
    public class ZipEntry
    {
        private readonly string name;
        public ZipEntry(string name) { this.name = name ?? throw new java.lang.NullPointerException(); }
        public virtual string getName() { return name; }
        public virtual bool isDirectory() { return name.EndsWith("/"); }
        public override string ToString() { return name; }
    }

    public class ZipFile
    {
        private readonly ZipArchive archive;
        public ZipFile(string name)
        {
            try { archive = new ZipArchive(new FileStream(java.io.Io.P(name), FileMode.Open, FileAccess.Read, FileShare.Read), ZipArchiveMode.Read); }
            catch (System.Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidDataException)
            { throw new java.io.IOException(name + " (" + e.Message + ")"); }
        }
        public virtual Enumeration entries() { return new KeyEnumeration(archive.Entries.Select(e => (object)new ZipEntry(e.FullName)).ToList()); }
        // The entry is inflated into memory, so available() tells the bytes left.
        public virtual java.io.InputStream getInputStream(ZipEntry entry)
        {
            ZipArchiveEntry e = archive.GetEntry(entry.getName());
            if (e == null) return null;
            return java.io.Io.Do(() =>
            {
                var ms = new MemoryStream();
                lock (archive) using (Stream z = e.Open()) z.CopyTo(ms);
                return new java.io.ByteArrayInputStream((sbyte[])(object)ms.ToArray());
            });
        }
    }

    // A stream that reads from or writes to whatever entry is current.
    internal sealed class EntryStream : Stream
    {
        private readonly Func<Stream> current;
        internal EntryStream(Func<Stream> current) { this.current = current; }
        private Stream C { get { return current() ?? throw new IOException("no current zip entry"); } }
        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { current()?.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { Stream c = current(); return c == null ? 0 : c.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { C.Write(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }

    public class ZipOutputStream : java.io.OutputStream
    {
        private readonly ZipArchive archive;
        private Stream entry;
        public ZipOutputStream(java.io.OutputStream output)
        {
            archive = new ZipArchive(output.s, ZipArchiveMode.Create, false);
            s = new EntryStream(() => entry);
        }
        public virtual void putNextEntry(ZipEntry e)
        {
            closeEntry();
            entry = java.io.Io.Do(() => archive.CreateEntry(e.getName()).Open());
        }
        public virtual void closeEntry()
        {
            if (entry == null) return;
            java.io.Io.Do(() => entry.Dispose());
            entry = null;
        }
        public override void flush() { }
        public override void close()
        {
            closeEntry();
            java.io.Io.Do(() => archive.Dispose());
        }
    }

    public class ZipInputStream : java.io.InputStream
    {
        private readonly ZipArchive archive;
        private int next;
        private Stream entry;
        public ZipInputStream(java.io.InputStream input)
        {
            archive = java.io.Io.Do(() => new ZipArchive(input.s, ZipArchiveMode.Read, false));
            s = new EntryStream(() => entry);
        }
        public virtual ZipEntry getNextEntry()
        {
            entry?.Dispose();
            entry = null;
            if (next >= archive.Entries.Count) return null;
            ZipArchiveEntry e = archive.Entries[next++];
            entry = java.io.Io.Do(() => e.Open());
            return new ZipEntry(e.FullName);
        }
        public override int available() { return entry == null ? 0 : 1; }
        public override void close()
        {
            entry?.Dispose();
            java.io.Io.Do(() => archive.Dispose());
        }
    }

    public class CRC32
    {
        public CRC32() { }
    }
}
