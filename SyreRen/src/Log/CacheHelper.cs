/*
 * Caches text in UTF-8 files and serialises every read and write on one static lock: GetCache
 * returns "" when the file is missing, and SetCache creates the file's folder before writing.
 */
using System.IO;
using System.Text;

namespace SyreRen.Log
{
    /// <summary>
    /// Cache text files (Cache\*.txt); written from parallel tasks, so every access takes the lock.
    /// </summary>
    public static class CacheHelper
    {
        private static readonly object locker = new object();

        public static string GetCache(string path)
        {
            lock (locker)
            {
                if (!System.IO.File.Exists(path))
                {
                    // A missing file reads as "", the same as an empty cache.
                    return "";
                }
                return System.IO.File.ReadAllText(path, Encoding.UTF8);
            }
        }

        public static void SetCache(string path, string text)
        {
            lock (locker)
            {
                // path must contain a folder; for a bare file name GetDirectoryName returns "",
                // and CreateDirectory throws.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                System.IO.File.WriteAllText(path, text, Encoding.UTF8);
            }
        }
    }
}
