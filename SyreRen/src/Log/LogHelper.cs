/*
 * Appends timestamped lines to a per-day file. The three WriteLog overloads differ only in how
 * they build the text: the plain message, the message with the exception's full text, or the
 * message prefixed with a bracketed source.
 */
using System;
using System.IO;
using System.Text;

namespace SyreRen.Log
{
    /// <summary>
    /// Daily text log: Log\yyyyMMdd.log beside the program. Never throws.
    /// </summary>
    public static class LogHelper
    {
        private static readonly object locker = new object();

        public static void WriteLog(string msg)
        {
            Write(msg);
        }

        public static void WriteLog(string msg, Exception ex)
        {
            Write(msg + Environment.NewLine + ex);
        }

        public static void WriteLog(string msg, string source)
        {
            Write("[" + source + "] " + msg);
        }

        private static void Write(string text)
        {
            try
            {
                // The lock stops writers in this process from interleaving on the shared file, and
                // the surrounding catch swallows errors so logging never breaks the caller.
                lock (locker)
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    Directory.CreateDirectory(dir);
                    System.IO.File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
    }
}
