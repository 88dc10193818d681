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
        /// <summary>
        /// Unlike java.util.zip, each entry here carries only its name, so size, time and CRC are
        /// not available from entries().
        /// </summary>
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

    // Named only in signatures and using aliases.
    public class ZipOutputStream : java.io.OutputStream
    {
    }

    public class ZipInputStream : java.io.InputStream
    {
    }

    /// <summary>
    /// Unlike java.util.zip's CRC32, this stub has no update or getValue method.
    /// </summary>
    public class CRC32
    {
    }
}
