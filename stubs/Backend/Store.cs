// Stand-in for the backend's database: one JSON file per collection in the data folder, seeded at first start from seed.json.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    static class Store
    {
        public static string Dir;
        public static readonly JObject Db = new JObject();

        public static void Open(string dir)
        {
            Dir = Path.GetFullPath(dir);
            Directory.CreateDirectory(Path.Combine(Dir, "files"));
            // the seed's pictures (blank placeholders)
            string seedFiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files");
            foreach (string f in Directory.GetFiles(seedFiles, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(Dir, "files", f.Substring(seedFiles.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                if (!File.Exists(to)) File.Copy(f, to);
            }
            JObject seed = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json")));
            foreach (JProperty p in seed.Properties())
                if (!File.Exists(F(p.Name)))
                    File.WriteAllText(F(p.Name), p.Value.ToString());
            foreach (string f in Directory.GetFiles(Dir, "*.json"))
                Db[Path.GetFileNameWithoutExtension(f)] = JToken.Parse(File.ReadAllText(f));
        }

        static string F(string name) => Path.Combine(Dir, name + ".json");

        public static JArray Arr(string n) => (JArray)(Db[n] ?? (Db[n] = new JArray()));

        public static JObject Obj(string n) => (JObject)(Db[n] ?? (Db[n] = new JObject()));

        public static void Save(string n) => File.WriteAllText(F(n), Db[n].ToString());

        public static JObject Find(string n, string field, string v) => v == null ? null : Arr(n).OfType<JObject>().FirstOrDefault(o => o.S(field) == v);

        public static string NewId() => Guid.NewGuid().ToString("N");

        public static JToken G(this JToken o, string name) => (o as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase);

        public static string S(this JToken o, string name)
        {
            JToken v = o.G(name);
            return v == null || v.Type == JTokenType.Null ? null : v.ToString();
        }

        public static void Set(this JObject o, string name, JToken v)
        {
            o.Properties().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))?.Remove();
            o[name] = v;
        }

        public static JObject Patch(this JObject dst, JObject src, bool skipEmpty = false)
        {
            foreach (JProperty p in src.Properties())
                if (p.Value.Type != JTokenType.Null && !(skipEmpty && p.Value.ToString() == ""))
                    dst.Set(p.Name, p.Value);
            return dst;
        }
    }
}
