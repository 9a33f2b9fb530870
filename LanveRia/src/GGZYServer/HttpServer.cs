using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyreRen.Common;
using SyreRen.Log;
using ZaldaTo;

namespace GGZYServer
{
    /// <summary>
    /// 本地签名服务，供公共资源交易平台网页调用
    /// </summary>
    public class HttpServer
    {
        /// <summary>
        /// Shared by all instances; non-null means a listener was already created, and Listen reads
        /// it from the accept thread.
        /// </summary>
        private static HttpListener listener;

        public HttpServer()
        {
            // A second construction returns here, so the port is bound only once.
            if (listener != null)
            {
                return;
            }
            try
            {
                listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + ConfigHelper.GetConfigValue("GGZYPort") + "/");
                listener.Start();
                new Thread(Listen) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("HttpServer", ex);
            }
        }

        private void Listen()
        {
            // GetContext blocks until a request arrives; an exception is logged and accepting
            // continues while the listener is listening.
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    // certreqLib is COM and may open a certificate picker, so every call gets its own STA thread.
                    Thread thread = new Thread(() => Answer(context)) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("HttpServer", ex);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            // Created before the try, so a failure below still yields a JSON reply with ErrorMsg
            // set.
            ReturnModel ret = new ReturnModel();
            try
            {
                context.Response.AddHeader("Access-Control-Allow-Origin", "*");
                context.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type");
                context.Response.AddHeader("Access-Control-Allow-Methods", "POST, OPTIONS");
                // Preflight requests get only the CORS headers above and an empty response, with
                // no dispatch.
                if (context.Request.HttpMethod == "OPTIONS")
                {
                    context.Response.Close();
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                // A null request, or a null param for a method that needs one, throws; the catch
                // turns it into ErrorMsg.
                ret = Call(JsonConvert.DeserializeObject<RequestModel>(body));
            }
            catch (Exception ex)
            {
                ret.ErrorMsg = ex.Message;
                LogHelper.WriteLog("HttpServer", ex);
            }
            // Writing has its own try, so a failed write or close is only logged.
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(ret));
                context.Response.ContentType = "application/json;charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("HttpServer", ex);
            }
        }

        private ReturnModel Call(RequestModel request)
        {
            SOF_CertificateCollectionX certs = new SOF_CertificateCollectionX();
            // as yields null when param is not a JSON object; only the three methods that take a
            // parameter read it.
            JObject param = request.param as JObject;
            switch (request.method)
            {
                case "SOF_GetCertInfo":
                    return certs.SOF_GetCertInfo();
                case "SOF_GetSignCertInfo":
                    return certs.SOF_GetSignCertInfo();
                case "SOF_GetEncCertInfo":
                    return certs.SOF_GetEncCertInfo();
                case "SOF_Pkcs1String":
                    return certs.SOF_Pkcs1String(param.ToObject<SOF_Pkcs1StringParam>());
                case "SOF_ExtSealFile":
                    return certs.SOF_ExtSealFile(param.ToObject<SOF_ExtSealFileParam>());
                case "SOF_ExtOpen":
                    return certs.SOF_ExtOpen(param.ToObject<SOF_EnvOpenParam>());
            }
            // Unknown names, including a null method, match no case and get an error reply instead
            // of throwing.
            return new ReturnModel() { ErrorMsg = "不支持的方法：" + request.method };
        }
    }
}
