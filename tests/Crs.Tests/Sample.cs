using System;
using System.IO;
using System.Reflection;

namespace Crs.Tests
{
    /// <summary> The sample installation (sample/) the tests read, found upward from the test binaries.</summary>
    internal static class Sample
    {
        public static readonly string Dir = Find();
        public static readonly string Data = Path.Combine(Dir, "c:", "crsDotNet", "data");

        private static string Find()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "sample")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "sample");
        }

        /// <summary> A new temp folder with the files of source matching pattern, at their paths below source, under the folder's sub path under.</summary>
        public static string Copy(string source, string pattern, string under = "")
        {
            string target = Path.Combine(Path.GetTempPath(), "crs-tests-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, pattern, SearchOption.AllDirectories))
            {
                string copy = Path.Combine(target, under, Path.GetRelativePath(source, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            return target;
        }

        /// <summary> Properties that point the express, ground and SmartPost data directories into data.</summary>
        public static java.util.Properties Properties(string data)
        {
            var props = new java.util.Properties();
            props.put("express.data.directory", Path.Combine(data, "express"));
            props.put("ground.data.directory", Path.Combine(data, "ground"));
            props.put("smartpost.data.directory", Path.Combine(data, "smartpost"));
            return props;
        }

        /// <summary> What action prints to Console.Out and to java.lang.System.out, which writes to the standard output stream itself, not through Console.Out.</summary>
        public static string Printed(Action action)
        {
            FieldInfo stream = typeof(java.io.OutputStream).GetField("s", BindingFlags.NonPublic | BindingFlags.Instance);
            object stdout = stream.GetValue(java.lang.System.@out);
            TextWriter console = Console.Out;
            var bytes = new MemoryStream();
            var text = new StringWriter();
            stream.SetValue(java.lang.System.@out, bytes);
            Console.SetOut(text);
            try
            {
                action();
            }
            finally
            {
                stream.SetValue(java.lang.System.@out, stdout);
                Console.SetOut(console);
            }
            return text + System.Text.Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
