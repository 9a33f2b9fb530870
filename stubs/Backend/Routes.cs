// Stand-in for the service's backend server: the "/dev-api/..." endpoints ElvaRio calls (login, users, orders, business
// records, packages, products, items, dictionaries, cached lists, the assistant's version, companies, invoice info,
// uploads).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Backend
{
    static partial class Program
    {
        static string Uid(Req r) => r.U.S("UserId");

        static JObject Order(string id) => Store.Find("orders", "orderid", id);

        static JObject Mine(Req r, string id)
        {
            JObject o = Order(id);
            return o != null && o.S("userid") == Uid(r) ? o : null;
        }

        static Reply NoOrder() => Err(500, "订单不存在");

        static JObject Safe(JObject u)
        {
            JObject c = (JObject)u.DeepClone();
            c.Set("Password", null);
            return c;
        }

        static Reply Token(JObject u)
        {
            string t = Store.NewId();
            Store.Obj("tokens")[t] = u.S("UserId");
            Store.Save("tokens");
            return Ok(new JObject { ["access_token"] = t, ["expires_in"] = 720 });
        }

        static Reply Sms(string tel)
        {
            string code = Rnd.Next(100000, 1000000).ToString();
            Store.Obj("sms")[tel] = code;
            Store.Save("sms");
            // The code is only printed to the console; unlike the real service's SMS endpoint,
            // this stub sends no text message to the phone.
            Console.WriteLine("短信验证码 " + tel + ": " + code);
            return Ok();
        }

        static bool CheckSms(string tel, string code)
        {
            bool ok = !string.IsNullOrEmpty(code) && Store.Obj("sms").S(tel) == code;
            if (ok)
            {
                Store.Obj("sms").Remove(tel);
                Store.Save("sms");
            }
            return ok;
        }

        static Reply SetPwd(JObject u, string p)
        {
            if (string.IsNullOrEmpty(p))
                return Err(500, "密码不能为空");
            u.Set("Password", p);
            Store.Save("users");
            return Ok();
        }

        static Reply Jbr(Req r)
        {
            JObject b = (JObject)r.B.DeepClone();
            JObject u = Store.Find("users", "UserId", b.S("UserId")) ?? Store.Find("users", "Phonenumber", b.S("Phonenumber"));
            if (u == null)
                Store.Arr("users").Add(u = new JObject { ["UserId"] = Store.NewId() });
            b.Set("UserId", null);
            b.Set("Password", null);
            u.Patch(b);
            Store.Save("users");
            return Ok(Safe(u));
        }

        static JObject Upsert(string n, JObject b, string key = "id", bool skipEmpty = false)
        {
            JObject o = Store.Find(n, key, b.S(key));
            if (o == null)
                Store.Arr(n).Add(o = new JObject());
            o.Patch(b, skipEmpty);
            if (string.IsNullOrEmpty(o.S(key)))
                o.Set(key, Store.NewId());
            Store.Save(n);
            return o;
        }

        static void Def(JObject o, string k, string v)
        {
            if (string.IsNullOrEmpty(o.S(k)))
                o.Set(k, v);
        }

        static JArray List(string n, Func<JObject, bool> f) => new JArray(Store.Arr(n).OfType<JObject>().Where(f));

        // finished, returned or cancelled orders (henrytech_ddzt)
        static bool Done(JObject o) => new[] { "0", "6", "9", "10" }.Contains(o.S("status"));

        static bool In(string list, string v) => string.IsNullOrEmpty(v) || (list ?? "").Split(',').Contains(v);

        static IEnumerable<JObject> Products(JObject p) => (p.S("products") ?? "").Split(',').Select(id => Store.Find("products", "id", id)).Where(x => x != null);

        static string Sorted(IEnumerable<string> v) => string.Join(",", v.Where(x => x != "").Distinct().OrderBy(x => x, StringComparer.Ordinal));

        static JObject ItemOf(string serial)
        {
            JObject o = Order(Store.Find("yw", "serialno", serial).S("orderId"));
            return Store.Find("items", "id", o.S("itemid")) ?? Store.Find("items", "id", "9");
        }

        static Reply FpOp(string id, string state)
        {
            JObject f = Store.Find("fpinfo", "id", id);
            if (f == null)
                return Err(500, "发票信息不存在");
            if (state != null)
                f.Set("fpstate", state);
            if (state == "1")
                f.Set("result", DateTime.Now.ToString("yyyyMMdd") + Rnd.Next(10000000, 100000000));
            Store.Save("fpinfo");
            return Ok(f);
        }

        static Reply Upload(Req r)
        {
            Match m = Regex.Match(r.Type, "boundary=\"?([^\";]+)");
            Encoding l1 = Encoding.GetEncoding(28591);
            foreach (string part in m.Success ? l1.GetString(r.Raw).Split(new[] { "--" + m.Groups[1].Value }, StringSplitOptions.None) : new string[0])
            {
                int h = part.IndexOf("\r\n\r\n");
                if (h < 0 || !part.Substring(0, h).Contains("name=\"file\""))
                    continue;
                string rel = "upload/" + DateTime.Now.ToString("yyyyMMdd") + "/" + Store.NewId() + Path.GetExtension(Regex.Match(part.Substring(0, h), "filename=\"([^\"]*)\"").Groups[1].Value);
                string f = Path.Combine(Store.Dir, "files", rel);
                Directory.CreateDirectory(Path.GetDirectoryName(f));
                File.WriteAllBytes(f, l1.GetBytes(part.Substring(h + 4, part.Length - h - 6)));
                return Ok(new JObject { ["FilePath"] = rel });
            }
            return Err(500, "未上传文件");
        }

        static void AddRoutes()
        {
            R("POST /dev-api/auth/tel/login", r =>
            {
                JObject u = Store.Find("users", "Phonenumber", r.B.S("phonenumber"));
                return u == null || u.S("Password") != r.B.S("password") ? Err(500, "手机号或密码错误") : Token(u);
            }, true);
            R("POST /dev-api/auth/tel/code/login", r =>
            {
                JObject u = Store.Find("users", "Phonenumber", r.B.S("phonenumber"));
                return u == null ? Err(500, "该手机号未注册") : !CheckSms(u.S("Phonenumber"), r.B.S("code")) ? Err(500, "验证码错误或已失效") : Token(u);
            }, true);
            R("POST /dev-api/3td/sms/login/{tel}", r => Sms(r.P[0]), true);
            R("POST /dev-api/3td/sms/reset/{tel}", r => Sms(r.P[0]), true);
            R("PUT /dev-api/system/user/tel/resetPwd", r =>
            {
                JObject u = Store.Find("users", "Phonenumber", r.B.S("phonenumber"));
                return u == null ? Err(500, "用户不存在") : !CheckSms(u.S("Phonenumber"), r.B.S("code")) ? Err(500, "验证码错误或已失效") : SetPwd(u, r.B.S("password"));
            }, true);
            R("PUT /dev-api/system/user/setPwd", r => SetPwd(r.U, r.B.S("Password")));
            R("GET /dev-api/system/user/tel/{tel}", r =>
            {
                JObject u = Store.Find("users", "Phonenumber", r.P[0]);
                return u == null ? Err(500, "用户不存在") : Ok(Safe(u));
            });
            R("PUT /dev-api/jshr/user/jbr", Jbr);
            R("POST /dev-api/jshr/user/jbr", Jbr);
            R("GET /dev-api/jshr/address/default", r => Ok(r.U.G("userAddress")));

            R("POST /dev-api/jshr/order", r =>
            {
                JObject o = (JObject)r.B.DeepClone();
                string id = NewNo();
                o.Set("orderid", id);
                o.Set("userid", Uid(r));
                Def(o, "createUserId", Uid(r));
                Def(o, "status", "2");
                if (o.S("status") == "4")
                    o.Set("payTime", Now());
                Def(o, "ybsl", "0");
                Def(o, "needcafp", o.S("needfp"));
                Def(o, "itemExt", Store.Find("items", "id", o.S("itemid")).S("itemExt") ?? "");
                foreach (JObject f in (o.G("orderFiles") as JArray ?? new JArray()).OfType<JObject>())
                {
                    f.Set("id", Store.NewId());
                    f.Set("orderid", id);
                }
                Store.Arr("orders").Add(o);
                Store.Save("orders");
                return Ok(o);
            });
            R("GET /dev-api/jshr/order/{orderid}", r => Mine(r, r.P[0]) is JObject o ? Ok(o) : NoOrder());
            Func<Req, Reply> merge = r =>
            {
                JObject o = Mine(r, r.B.S("orderid"));
                if (o == null)
                    return NoOrder();
                o.Patch(r.B);
                Store.Save("orders");
                return Ok();
            };
            R("PUT /dev-api/jshr/order", merge);
            R("PUT /dev-api/jshr/order/ybsl", merge);
            R("PUT /dev-api/jshr/order/status/{orderid}", r =>
            {
                JObject o = Mine(r, r.P[0]);
                if (o == null)
                    return NoOrder();
                if (o.S("status") == "4")
                    o.Set("status", "5");
                Store.Save("orders");
                return Ok();
            });
            R("PUT /dev-api/jshr/orderfile", r =>
            {
                JObject o = Mine(r, r.B.S("orderid"));
                if (o == null)
                    return NoOrder();
                JArray fs = o.G("orderFiles") as JArray;
                if (fs == null)
                    o.Set("orderFiles", fs = new JArray());
                JObject f = fs.OfType<JObject>().FirstOrDefault(x => x.S("id") == r.B.S("id") && x.S("id") != null) ?? fs.OfType<JObject>().FirstOrDefault(x => x.S("fileType") == r.B.S("fileType"));
                if (f == null)
                    fs.Add(f = new JObject { ["id"] = Store.NewId() });
                f.Patch(r.B, true);
                Store.Save("orders");
                return Ok(f);
            });
            R("GET /dev-api/jshr/order/exsitHs/{keyno}", r => Ok(Store.Arr("orders").OfType<JObject>().Any(o => o.S("ishs") == "1" && o.S("oldkeyno") == r.P[0])));
            R("POST /dev-api/jshr/order/exsitUnFinish", r =>
            {
                string k = r.B.S("oldkeyno"), c = r.B.S("oldcetno");
                return Ok(Store.Arr("orders").OfType<JObject>().Count(o => !Done(o) && (!string.IsNullOrEmpty(k) && o.S("oldkeyno") == k || !string.IsNullOrEmpty(c) && o.S("oldcetno") == c)));
            });
            R("GET /dev-api/jshr/order/checkSerialNo/{sn}", r => Ok(Store.Arr("yw").OfType<JObject>().Count(y => y.S("ywType") == "01" && y.S("status") == "1" && Order(y.S("orderId")).S("oldcetno") == r.P[0])));
            R("GET /dev-api/jshr/order/web/list", r =>
            {
                int size = int.TryParse(r.Q.S("pageSize"), out int s) && s > 0 ? s : 10;
                int num = int.TryParse(r.Q.S("pageNum"), out int n) && n > 0 ? n : 1;
                string name = r.Q.S("cusname") ?? "";
                return Ok(new JArray(Store.Arr("orders").OfType<JObject>().Where(o => o.S("userid") == Uid(r) && !string.IsNullOrEmpty(o.S("payTime")) && (r.Q.S("statusCode") != "1" || !Done(o)) && (o.S("cusname") ?? "").Contains(name)).Reverse().Skip((num - 1) * size).Take(size)));
            });
            // the staff's review of an application (3 审核未通过 with refResone, 5 办理中), made by a test's own call
            R("POST /_test/review/{orderid}", r =>
            {
                JObject o = Order(r.P[0]);
                if (o == null)
                    return NoOrder();
                o.Patch(r.B);
                Store.Save("orders");
                return Ok(o);
            }, true);
            R("POST /dev-api/jshr/order/add/fp/{orderid}", r =>
            {
                JObject o = Mine(r, r.P[0]);
                if (o == null)
                    return NoOrder();
                o.Set("needfp", "1");
                Store.Save("orders");
                return Ok();
            });
            R("POST /dev-api/jshr/order/add/fp/new/{orderid}", r =>
            {
                JObject o = Mine(r, r.P[0]);
                if (o == null)
                    return NoOrder();
                o.Patch(r.B, true).Set("needfp", "1");
                o.Set("orderid", r.P[0]);
                Store.Save("orders");
                return Ok();
            });

            R("GET /dev-api/jshr/yw/list", r => Ok(List("yw", y => y.S("orderId") == r.Q.S("orderId"))));
            R("GET /dev-api/jshr/yw/newest/{orderid}", r => Ok(Store.Arr("yw").OfType<JObject>().LastOrDefault(y => y.S("orderId") == r.P[0])));
            Func<Req, Reply> yw = r =>
            {
                if (string.IsNullOrEmpty(r.B.S("ywid")))
                    return Err(500, "业务编号不能为空");
                JObject y = Upsert("yw", r.B, "ywid", true);
                if (y.G("fpinfo") is JObject fp)
                    y.Set("fpinfo", Upsert("fpinfo", fp));
                Store.Save("yw");
                return Ok();
            };
            R("POST /dev-api/jshr/yw/xs", yw);
            R("PUT /dev-api/jshr/yw", yw);

            R("GET /dev-api/jshr/package/list", r =>
            {
                string nv = Sorted((r.Q.S("needverify") ?? "").Split(',')), y = r.Q.S("year");
                return Ok(List("packages", p => In(p.S("trafficType"), r.Q.S("trafficType")) && In(p.S("cusType"), r.Q.S("cusType"))
                    && (string.IsNullOrEmpty(y) || p.S("year") == y) && (nv == "" || Sorted(Products(p).Select(x => x.S("type"))) == nv)));
            });
            R("GET /dev-api/jshr/package/fp/list", r => Ok(new JArray(Products(Store.Find("packages", "id", r.Q.S("packageId")) ?? new JObject())
                .Where(x => In(x.S("type"), r.Q.S("type"))).Select(x => new JObject { ["packageId"] = r.Q.S("packageId"), ["productId"] = x.S("id"), ["type"] = x.S("type"), ["money"] = x.S("price") }))));
            R("GET /dev-api/jshr/product/package/{packageId}", r => Ok(new JArray(Products(Store.Find("packages", "id", r.P[0]) ?? new JObject()))));
            R("GET /dev-api/jshr/item/otherCa", r => Ok(Store.Arr("items")));
            R("GET /dev-api/jshr/item/zs/serial", r => Ok(ItemOf(r.Q.S("serialNumber"))));
            R("GET /dev-api/jshr/item/zs/serial/list", r => Ok(new JArray(ItemOf(r.Q.S("serialNumber")))));

            R("GET /dev-api/system/dict/data/type/{dictType}", r => Ok(new JArray(((Store.Obj("dicts")[r.P[0]] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                .Select(p => new JObject { ["dictType"] = r.P[0], ["dictValue"] = p.Name, ["dictLabel"] = p.Value }))), true);
            foreach (string[] c in new[] { new[] { "zhushouCa/query", "ca" }, new[] { "zhushouPlug/query", "zhushouPlug" }, new[] { "zhushouType/query", "zhushouType" }, new[] { "zhushouItem/query", "items" },
                new[] { "zhushouBh/list", "bh" }, new[] { "zhushouJc/list", "jc" }, new[] { "zhushouUrl/query", "url" } })
                R("GET /dev-api/jshr/" + c[0], r => Ok(Store.Arr(c[1])), true);
            R("GET /dev-api/jshr/zhushou/{id}", r => Store.Find("zhushou", "id", r.P[0]) is JObject z ? Ok(z) : Err(500, "助手不存在"));
            // the assistant's published version (isUpdate, version), changed by a test's own call
            R("POST /_test/zhushou/{id}", r =>
            {
                JObject z = Store.Find("zhushou", "id", r.P[0]);
                if (z == null)
                    return Err(500, "助手不存在");
                z.Patch(r.B);
                Store.Save("zhushou");
                return Ok(z);
            }, true);

            R("GET /dev-api/jshr/substance/c/list", r => Ok(List("substance", d => d.S("userId") == (r.Q.S("userId") ?? Uid(r)))));
            Func<Req, Reply> dw = r =>
            {
                Def(r.B, "userId", Uid(r));
                return Ok(Upsert("substance", r.B));
            };
            R("POST /dev-api/jshr/substance/c/substance", dw);
            R("PUT /dev-api/jshr/substance/c/substance", dw);
            R("GET /dev-api/jshr/substancefp/substance/{substanceId}", r => Ok(Store.Find("substancefp", "substanceId", r.P[0])));
            foreach (string m in new[] { "POST", "PUT" })
            {
                // one invoice title per company: a new one replaces the company's earlier one
                R(m + " /dev-api/jshr/substancefp", r => Ok(Upsert("substancefp", r.B, "substanceId")));
                R(m + " /dev-api/jshr/fpinfo", r => Ok(Upsert("fpinfo", r.B)));
            }
            R("POST /dev-api/jshr/fpinfo/kp/{id}", r => FpOp(r.P[0], "1"));
            R("POST /dev-api/jshr/fpinfo/hc/{id}", r => FpOp(r.P[0], "2"));
            R("POST /dev-api/jshr/fpinfo/lphc", r => FpOp(r.B.S("id"), "2"));
            R("POST /dev-api/jshr/fpinfo/lphcck", r => FpOp(r.B.S("id"), null));
            R("POST /dev-api/jshr/fp", r => Ok(Upsert("fp", r.B)));
            R("POST /dev-api/file/upload1", Upload);
        }
    }
}
