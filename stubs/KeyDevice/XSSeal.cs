// Stand-in for the XS seal client on the key (the seal vendor's COM control): reads the seals and the platform seal
// records from the plugged-in virtual key's key.json, and writes into it the seals of an issued or extended business,
// which it fetches from the vendor's server (ServerUrl) as the real client does.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;
using KeyDevice;
using Newtonsoft.Json.Linq;

namespace XSSealLib
{
    public class XSSeal
    {
        private string lastError = "";

        public string ServerUrl { get; set; }

        public string XS_API_GetLastError()
        {
            return lastError;
        }

        /// <summary>0 = seals read (JSON {projectname, serial, sealinfo}), 1 = the key holds no seal (only serial), -1 = failed</summary>
        public int XS_API_GetSealInfo(out string sealInfo)
        {
            sealInfo = "";
            VirtualKey key = Key();
            if (key == null)
            {
                return -1;
            }
            if (key.seal == null)
            {
                sealInfo = new JObject { ["projectname"] = "", ["serial"] = key.keyNo, ["sealinfo"] = null }.ToString();
                return 1;
            }
            sealInfo = key.seal.ToString();
            return 0;
        }

        /// <summary>0 = the platform's record ("label@@@..."), 1 = no record labelled with this key, -1 = failed</summary>
        public int XS_API_GetSealRecord(string platform, out string record)
        {
            record = "";
            VirtualKey key = Key();
            if (key == null)
            {
                return -1;
            }
            string r;
            if (key.sealRecords == null || !key.sealRecords.TryGetValue(platform, out r) || !r.StartsWith(key.keyNo + "@@@"))
            {
                return 1;
            }
            record = r;
            return 0;
        }

        /// <summary>Writes the seals of the issued business (Base64 of the GBK business XML); 0 = written</summary>
        public int XS_API_WriteSeal(string businessXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Encoding.GetEncoding("gbk").GetString(Convert.FromBase64String(businessXml)));
                return Write(doc.SelectSingleNode("business/businessid").InnerText, true);
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return -1;
            }
        }

        /// <summary>Applies the business's extension (new expiry; new seal images when it has them); 0 = written</summary>
        public int XS_API_DeferSeal(string businessid)
        {
            return Write(businessid, false);
        }

        private int Write(string businessid, bool issue)
        {
            try
            {
                VirtualKey key = Key();
                if (key == null)
                {
                    return -1;
                }
                if (!issue && key.seal == null)
                {
                    lastError = "KEY中没有签章";
                    return -1;
                }
                JObject b;
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    JObject ret = JObject.Parse(client.DownloadString(ServerUrl + "/seal/business/" + businessid));
                    b = ret["data"] as JObject;
                    if (b == null)
                    {
                        lastError = (string)ret["msg"];
                        return -1;
                    }
                }
                JArray rows = new JArray();
                foreach (string s in ((string)b["sealdata"] ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    rows.Add(new JObject { ["sealname"] = s.Substring(0, s.IndexOf(',')), ["sealdata"] = s.Substring(s.IndexOf(',') + 1), ["sealtime"] = b["sealtime"] });
                }
                if (rows.Count == 0 && key.seal != null && key.seal["sealinfo"] is JArray old)
                {
                    foreach (JToken row in old)
                    {
                        row["sealtime"] = b["sealtime"];
                        rows.Add(row);
                    }
                }
                string projectname = issue || key.seal == null ? (string)b["projectname"] : (string)key.seal["projectname"];
                key.seal = new JObject { ["projectname"] = projectname, ["serial"] = key.keyNo, ["sealinfo"] = rows };
                if (issue)
                {
                    key.sealRecords = key.sealRecords ?? new Dictionary<string, string>();
                    key.sealRecords["JSGGZY"] = key.keyNo + "@@@" + projectname + "@@@" + b["customername"];
                }
                key.Save();
                return 0;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return -1;
            }
        }

        private VirtualKey Key()
        {
            List<VirtualKey> keys = VirtualKey.Plugged();
            if (keys.Count == 0)
            {
                lastError = "未检测到KEY";
                return null;
            }
            return keys[0];
        }
    }
}
