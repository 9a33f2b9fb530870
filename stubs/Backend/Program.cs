// Stand-in for the service's backend server: HttpListener on 127.0.0.1 (port from the first argument, default 18080;
// data folder from the second, default ./data beside the exe) answering {code,msg,data} the way the real server does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    class Req
    {
        public string[] P;
        public JObject Q, B, U;
        public byte[] Raw;
        public string Type;
    }

    class Reply
    {
        public int Status = 200;
        public string Type = "application/json; charset=utf-8";
        public byte[] Body;
    }

    static partial class Program
    {
        static int Port;
        static readonly Random Rnd = new Random();
        static readonly List<Tuple<string, string[], bool, Func<Req, Reply>>> Routes = new List<Tuple<string, string[], bool, Func<Req, Reply>>>();

        static void R(string route, Func<Req, Reply> h, bool anon = false)
        {
            int i = route.IndexOf(' ');
            Routes.Add(Tuple.Create(route.Substring(0, i), route.Substring(i + 1).Split('/'), anon, h));
        }

        static void Main(string[] args)
        {
            Port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            Store.Open(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            AddRoutes();
            AddOutsideRoutes();
            HttpListener l = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            l.Start();
            Console.WriteLine("Backend stand-in http://127.0.0.1:" + Port + "/ data " + Store.Dir);
            while (true)
            {
                HttpListenerContext c = l.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(c));
            }
        }

        static void Handle(HttpListenerContext c)
        {
            Reply rep;
            try
            {
                string raw = c.Request.RawUrl;
                int q = raw.IndexOf('?');
                Req r = new Req { Q = Form(q < 0 ? "" : raw.Substring(q + 1)), Type = c.Request.ContentType ?? "" };
                using (MemoryStream ms = new MemoryStream())
                {
                    c.Request.InputStream.CopyTo(ms);
                    r.Raw = ms.ToArray();
                }
                lock (Store.Db)
                    rep = Dispatch(c.Request.HttpMethod, q < 0 ? raw : raw.Substring(0, q), r, c.Request.Headers["Authorization"]);
            }
            catch (Exception ex)
            {
                rep = Err(500, ex.Message);
            }
            try
            {
                c.Response.StatusCode = rep.Status;
                c.Response.ContentType = rep.Type;
                c.Response.ContentLength64 = rep.Body.Length;
                c.Response.OutputStream.Write(rep.Body, 0, rep.Body.Length);
                c.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        static Reply Dispatch(string method, string path, Req r, string auth)
        {
            if (method == "GET" && path.StartsWith("/files/"))
                return Serve(path.Substring(7));
            string[] seg = path.Split('/');
            foreach (var t in Routes)
            {
                if (t.Item1 != method || t.Item2.Length != seg.Length)
                    continue;
                List<string> ps = new List<string>();
                bool ok = true;
                for (int i = 0; i < seg.Length && ok; i++)
                {
                    if (t.Item2[i].StartsWith("{"))
                        ps.Add(Uri.UnescapeDataString(seg[i]));
                    else
                        ok = t.Item2[i] == seg[i];
                }
                if (!ok)
                    continue;
                r.P = ps.ToArray();
                string body = Encoding.UTF8.GetString(r.Raw).Trim();
                r.B = r.Type.StartsWith("multipart/") ? new JObject() : body.StartsWith("{") ? JObject.Parse(body) : Form(body);
                string uid = Store.Obj("tokens").S((auth ?? "").Replace("Bearer ", "").Trim());
                r.U = Store.Find("users", "UserId", uid);
                if (!t.Item3 && r.U == null)
                    return Err(401, "登录状态已过期，请重新登录");
                return t.Item4(r);
            }
            return Err(404, "接口不存在", 404);
        }

        static JObject Form(string s)
        {
            JObject o = new JObject();
            foreach (string kv in s.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = kv.IndexOf('=');
                o[Dec(i < 0 ? kv : kv.Substring(0, i))] = i < 0 ? "" : Dec(kv.Substring(i + 1));
            }
            return o;
        }

        static string Dec(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        static Reply Serve(string rel)
        {
            string root = Path.Combine(Store.Dir, "files");
            string f = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(rel)));
            if (!f.StartsWith(root) || !File.Exists(f))
                return Err(404, "文件不存在", 404);
            string ext = Path.GetExtension(f).TrimStart('.').ToLower();
            bool img = new[] { "png", "jpg", "jpeg", "gif", "bmp" }.Contains(ext);
            return new Reply { Type = img ? "image/" + (ext == "jpg" ? "jpeg" : ext) : "application/octet-stream", Body = File.ReadAllBytes(f) };
        }

        static Reply Json(JToken t, int status = 200) => new Reply { Status = status, Body = Encoding.UTF8.GetBytes(t.ToString(Formatting.None)) };

        static Reply Ok(object data = null) => Json(new JObject { ["code"] = 200, ["msg"] = "操作成功", ["data"] = data as JToken ?? (data == null ? JValue.CreateNull() : JToken.FromObject(data)) });

        static Reply Err(int code, string msg, int status = 200) => Json(new JObject { ["code"] = code, ["msg"] = msg }, status);

        static Reply Text(string s) => new Reply { Type = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(s) };

        static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        static string NewNo() => DateTime.Now.ToString("yyyyMMddHHmmss") + Rnd.Next(1000, 10000);
    }
}
