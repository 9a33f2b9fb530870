using System;
using System.IO;

namespace LanveRia.Tests
{
    /// <summary>
    /// Points the virtual USB key folder at a fresh temp folder; Plug copies a key from data/keys into it.
    /// </summary>
    public abstract class KeyFolderTest : IDisposable
    {
        protected readonly string root = Path.Combine(Path.GetTempPath(), "usbkey-" + Guid.NewGuid().ToString("N"));

        protected KeyFolderTest()
        {
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("LANVERIA_USBKEY", root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("LANVERIA_USBKEY", null);
            Directory.Delete(root, true);
        }

        protected void Plug(string name)
        {
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "keys", name);
            Directory.CreateDirectory(Path.Combine(root, name));
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(root, name, Path.GetFileName(f)));
        }
    }
}
