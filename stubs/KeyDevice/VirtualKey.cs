// Stand-in for the USB certificate key (device): a plugged-in key is a folder under usbkey/
// (beside the program, or where LANVERIA_USBKEY points) holding key.json and the key's certificates (*.pfx).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KeyDevice
{
    public class KeyCert
    {
        public string file { get; set; }
        public string password { get; set; }
        /// <summary>32 = signing, 16 = encryption</summary>
        public int usage { get; set; }
    }

    public class VirtualKey
    {
        [JsonIgnore]
        public string Folder { get; set; }
        public string vid { get; set; }
        public string pid { get; set; }
        public string keyNo { get; set; }
        public string deviceSN { get; set; }
        public string cspName { get; set; }
        public List<KeyCert> certs { get; set; } = new List<KeyCert>();
        /// <summary>Seals on the key: {projectname, serial, sealinfo:[{sealname, sealdata, sealtime}]}; null = no seal</summary>
        public JObject seal { get; set; }
        /// <summary>Seal records per platform ("JSGGZY", "TALVARIA"): fields joined by "@@@"</summary>
        public Dictionary<string, string> sealRecords { get; set; } = new Dictionary<string, string>();

        public static string Root
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("LANVERIA_USBKEY");
                return string.IsNullOrEmpty(env) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbkey") : env;
            }
        }

        /// <summary>The keys plugged in now, in folder-name order.</summary>
        public static List<VirtualKey> Plugged()
        {
            List<VirtualKey> keys = new List<VirtualKey>();
            if (!Directory.Exists(Root)) return keys;
            foreach (string dir in Directory.GetDirectories(Root).OrderBy(d => d, StringComparer.Ordinal))
            {
                string json = Path.Combine(dir, "key.json");
                if (!File.Exists(json)) continue;
                try
                {
                    VirtualKey key = JsonConvert.DeserializeObject<VirtualKey>(File.ReadAllText(json));
                    key.Folder = dir;
                    keys.Add(key);
                }
                catch (Exception)
                {
                    // a key that is still being copied in is not plugged in yet
                }
            }
            return keys;
        }

        /// <summary>The key's certificates with their private keys; usage 0 = all.</summary>
        public List<X509Certificate2> LoadCerts(int usage)
        {
            List<X509Certificate2> list = new List<X509Certificate2>();
            foreach (KeyCert c in certs)
            {
                if (usage != 0 && c.usage != usage) continue;
                string path = Path.Combine(Folder, c.file);
                if (!File.Exists(path)) continue;
                list.Add(new X509Certificate2(path, c.password ?? "", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet));
            }
            return list;
        }


        public void Save()
        {
            File.WriteAllText(Path.Combine(Folder, "key.json"), JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
