// Stand-ins for the services outside the backend: Baidu OCR (always fails, the forms take manual entry), the payment
// service (QR text, unpaid until POST /_test/pay/{orderid}), the CFCA CA (issuing and query, Base64 XML replies; the query
// answers from the CA's records in the store, "certs": the keys' certificates seeded from seed.json and the ones it
// issues) and the seal vendor's server (/seal/apply, /seal/defer, /seal/business/{id}, /seal/invoice).
using System;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    static partial class Program
    {
        static Reply Cfca(string code, string msg, params XElement[] body) => Text(Convert.ToBase64String(Encoding.UTF8.GetBytes(
            new XElement("Response", new XElement("Head", new XElement("Code", code), new XElement("Message", msg)), new XElement("Body", body)).ToString(SaveOptions.DisableFormatting))));

        static Reply Seal(Req r)
        {
            int.TryParse(r.B.S("validtime"), out int months);
            string id = NewNo(), keysn = string.IsNullOrEmpty(r.B.S("keysn")) ? "XS" + NewNo() : r.B.S("keysn");
            JObject b = new JObject { ["businessid"] = id, ["keysn"] = keysn, ["ywid"] = r.B.S("ywid"), ["ywlx"] = r.B.S("ywlx"), ["projectname"] = r.B.S("projectname"),
                ["customername"] = r.B.S("customername"), ["sealdata"] = r.B.S("sealdata"), ["validtime"] = r.B.S("validtime"), ["sealtime"] = DateTime.Today.AddMonths(months).ToString("yyyy-MM-dd") };
            Store.Arr("business").Add(b);
            Store.Save("business");
            string xml = new XElement("business", new XElement("businessid", id), new XElement("keysn", keysn)).ToString(SaveOptions.DisableFormatting);
            return Ok(Convert.ToBase64String(Encoding.GetEncoding("GBK").GetBytes(xml)));
        }

        static void AddOutsideRoutes()
        {
            R("POST /dev-api/3td/baiduapi/card", r => Err(500, "识别服务暂不可用，请手动填写"), true);
            R("POST /dev-api/3td/baiduapi/Yyzz", r => Err(500, "识别服务暂不可用，请手动填写"), true);

            R("POST /dev-api/3td/pay/bar/{orderid}", r => Mine(r, r.P[0]) is JObject o ? Ok("https://pay.example/qr?orderid=" + r.P[0] + "&jine=" + o.S("jine")) : NoOrder());
            R("GET /dev-api/3td/pay/status/{orderid}", r => Mine(r, r.P[0]) is JObject o ? Ok(o.S("status")) : NoOrder());
            R("POST /_test/pay/{orderid}", r =>
            {
                JObject o = Order(r.P[0]);
                if (o == null)
                    return NoOrder();
                o.Set("status", "4");
                o.Set("payTime", Now());
                Store.Save("orders");
                return Ok(o);
            }, true);

            R("POST /dev-api/3td/v/{orderid}/{productid}/{ywid}/{applyName}", r =>
            {
                if (Mine(r, r.P[0]) == null)
                    return Cfca("3001", "订单不存在");
                if (string.IsNullOrEmpty(r.B.S("Csr")) || r.P[3] != "ApplyAndDownload" && string.IsNullOrEmpty(r.B.S("SerialNo")))
                    return Cfca("3002", "证书请求或原证书序列号为空");
                string sn = "20" + Rnd.Next(10000000, 100000000);
                Upsert("yw", new JObject { ["ywid"] = r.P[2], ["orderId"] = r.P[0], ["productId"] = r.P[1], ["ywType"] = "01", ["serialno"] = sn }, "ywid");
                Store.Arr("certs").Add(new JObject { ["SerialNo"] = sn, ["KeyLength"] = r.B.S("KeyLength"), ["CertStatus"] = "4" });
                Store.Save("certs");
                // Unlike a real CA, which issues actual certificates and keys, these fields hold
                // Base64 of plain text. Code that parses them as certificates fails.
                Func<string, string> fake = s => Convert.ToBase64String(Encoding.UTF8.GetBytes("stand-in " + s + " " + sn));
                return Cfca("2000", "成功", new XElement("SerialNo", sn), new XElement("SignatureCert", fake("signature certificate")),
                    new XElement("EncryptionCert", fake("encryption certificate")), new XElement("EncryptionPrivateKey", fake("encryption private key")));
            });
            R("POST /dev-api/3td//v/query", r =>
            {
                if (string.IsNullOrEmpty(r.B.S("SerialNo")))
                    return Cfca("3002", "证书序列号为空");
                JObject c = Store.Find("certs", "SerialNo", r.B.S("SerialNo"));
                return c == null ? Cfca("3003", "证书不存在")
                    : Cfca("2000", "成功", new XElement("Certlist", new XElement("Cert", new XElement("SerialNo", c.S("SerialNo")), new XElement("KeyLength", c.S("KeyLength")), new XElement("CertStatus", c.S("CertStatus")))));
            }, true);

            R("POST /seal/apply", Seal, true);
            R("POST /seal/defer", Seal, true);
            R("GET /seal/business/{businessid}", r => Store.Find("business", "businessid", r.P[0]) is JObject b ? Ok(b) : Err(404, "业务不存在"), true);
            R("POST /seal/invoice", r =>
            {
                JObject f = (JObject)r.B.DeepClone();
                f.Set("fpstate", "1");
                f.Set("result", DateTime.Now.ToString("yyyyMMdd") + Rnd.Next(10000000, 100000000));
                return Ok(f);
            }, true);
        }
    }
}
