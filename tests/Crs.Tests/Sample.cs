using System;
using System.IO;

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
    }
}
