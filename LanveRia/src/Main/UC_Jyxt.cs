/*
 * Shows a web page of categorised links whose data is loaded in the background and whose clicks
 * open URLs in a browser. The constructor calls Bind, which shows a waiting message and starts a
 * BackgroundWorker. The worker fills the shared retEntity field from ZhushouTypeCacheList. The
 * completion handler then builds navigation and content HTML from that field, inserts it into the
 * jyxt template resource and exposes this control to the page script so that clicks reach OpenUrl.
 */
using LanveRia.Properties;
using GarvedexEntity;
using SyreRen.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using static ElvaRio.CacheApi;



namespace LanveRia.Main
{
    /// <summary>
    /// 第三方资源导航
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class UC_Jyxt : UserControl
    {

        /// <summary>
        /// Written by the worker thread and read by the completion handler on the UI thread; its
        /// initial empty instance is what the handler reads if the worker fails before assigning.
        /// </summary>
        RetEntity<List<ZhushouTypeEntity>> retEntity = new RetEntity<List<ZhushouTypeEntity>>();


        public UC_Jyxt()
        {
            InitializeComponent();
            Bind();
        }

        public void Bind()
        {
            // Placeholder text stays visible until the completion handler replaces DocumentText.
            wbJyxt.DocumentText = "<div style='color:#1890FF;font-family: Microsoft YaHei;font-weight:bold;size:15px;text-align:center;'>数据获取中。。。</div>";
            var worker = new BackgroundWorker();
            worker.DoWork += (a, b) =>
            {
                retEntity = ZhushouTypeCacheList();
            };
            worker.RunWorkerCompleted += workerGetJyxtList_RunWorkerCompleted;
            worker.RunWorkerAsync(this);
        }
        private void workerGetJyxtList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            StringBuilder sbNav_l = new StringBuilder();
            StringBuilder sbDiv_r = new StringBuilder();

            // Any code other than "200" leaves both builders empty, so the template is shown with
            // empty placeholders.
            if (retEntity.code == "200")
            {
                // Each category adds one nav item and one content div with id "div"+id, so id "7"
                // gives div7 and show(this,'7').
                for (int i = 0; i < retEntity.data.Count; i++)
                {
                    string id = retEntity.data[i].id;
                    string name = retEntity.data[i].name;
                    string htmlId = WebUtility.HtmlEncode(id);
                    string jsId = JsString(id);
                    // Only the first category's nav item gets class now and its div has no hidden
                    // class; every later div is hidden.
                    if (i == 0)
                    {
                        sbDiv_r.Append(" <div id=\"div" + htmlId + "\">");
                        sbNav_l.Append("<li class=\"now\" onclick=\"show(this,'" + jsId + "')\">");
                    }
                    else
                    {
                        sbDiv_r.Append(" <div id=\"div" + htmlId + "\" class=\"hidden\">");
                        sbNav_l.Append("<li onclick=\"show(this,'" + jsId + "')\">");
                    }
                    sbNav_l.Append("<a href=\"#\">" + WebUtility.HtmlEncode(name) + "</a>");
                    sbNav_l.Append("</li>");


                    sbDiv_r.Append(" <ul class=\"nav_r\">");
                    foreach (var item in retEntity.data[i].zhushouWebList)
                    {
                        string name1 = item.name;
                        string url = item.url;
                        //1.用ie2.不用ie
                        string isIe = item.isIe;
                        string scurl = item.scurl;
                        sbDiv_r.Append(" <li>");
                        // URL and flag go through JsString because they sit inside single-quoted
                        // script strings within a double-quoted attribute.
                        sbDiv_r.Append(" <div class=\"divname\" onclick=\"openUrl('"+JsString(url)+"', '"+ JsString(isIe) + "')\">");
                        sbDiv_r.Append(" <img src=\"data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABEAAAARCAYAAAA7bUf6AAAACXBIWXMAAAsSAAALEgHS3X78AAABSklEQVQ4jY1UwU3DQBAco/wxuAD8uD/pAKggoQLzvV86wJTAB3+TDpIKCBXgvPHDFHBSUoHRWLvo2MTEI520Pp9nd+Z2nXRdh7HIqmYOYCrH6+DdmsEgSVY1KQB+lMtifAngQAIAdwBegnflZIBgAaCUjyyYfSGkT3x3RJJVzRJA8Y/CQiTdq7QLQ1CeIVDciqT6D4l4wDJ30eFXAFfBuwTAg/ihuNEgroT6tpKF2ATvFsG7PR+Cd1uREGNuPVmLmVaexSEyfGZJ7G3M9NA5TCRjfsLQjRo3isTKEOzZSEZeGnUs0fulxtKgD0NSSNMpQS7Gv0erJ0yu374YfAJ4lM1nQ0Yj2+jWFLvg3W+zpbJZS/krc5hmHxHE100SZiH6OZCrZva4sRTfMnRT7Z9eDqdYRlz1U/cyeNdmVcNytdKWeyeIh38FowHgB+iKbC6IDPOCAAAAAElFTkSuQmCC\" />");
                        sbDiv_r.Append(" <a href=\"#\" >"+ WebUtility.HtmlEncode(name1) + "</a>");
                        sbDiv_r.Append(" </div>");
                        // A second, manual link is added only when scurl is non-empty, and it uses
                        // the same browser flag.
                        if (!string.IsNullOrEmpty(scurl))
                        {
                            sbDiv_r.Append(" <div class=\"divsc\" onclick=\"openUrl('"+JsString(scurl)+ "', '" + JsString(isIe) + "')\">");
                            sbDiv_r.Append(" <img src=\"data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAA8AAAAPCAYAAAA71pVKAAAACXBIWXMAAAsSAAALEgHS3X78AAAAoUlEQVQokdWTsQ3CMBBFH1H6ZISMwAgegRGormYENiD1rxiFUTICmcDoUJAMiq3EHb/03Tvrvv4dYozUqv1wko7AA+gKs2Yz6yUNZja1ScHBi5ndc6SkKCkAVyA0Sa0rgWtq9jT/6k/h1G130w0bqmDgBJyBZ6bf3/scHJYBoQCPa/DsIVkC4IHZ9bNDtw07O/xe6+swPLMbDZs82/VXBbwAPvUu7ZHZVwYAAAAASUVORK5CYII=\" />");
                            sbDiv_r.Append(" <a href=\"#\" >使用手册</a>");
                            sbDiv_r.Append(" </div>");
                        }
                        sbDiv_r.Append(" </li>");
                    }
                    sbDiv_r.Append(" </ul>");
                    sbDiv_r.Append(" </div>");
                }
            }

            // The template must contain the literal markers {{sbNav_l}} and {{sbDiv_r}}; without
            // them the generated HTML is dropped.
            string cc = Resources.jyxt.Replace("{{sbNav_l}}", sbNav_l.ToString()).Replace("{{sbDiv_r}}", sbDiv_r.ToString());
            wbJyxt.DocumentText = cc;
            // Together with ComVisible(true) on the class, this lets page script call the public
            // OpenUrl through window.external.
            wbJyxt.ObjectForScripting = this;
        }

        private static string JsString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 128 && char.IsLetterOrDigit(c))
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Called from page script; only the value "1" selects OpenIe, and any other value goes to
        /// OpenBrowserUrl.
        /// </summary>
        public void OpenUrl(string url, string openBrowser)
        {
            if (openBrowser.ToLower() == "1")
            {
                BrowserHelper.OpenIe(url);
            }
            else
            {
                BrowserHelper.OpenBrowserUrl(url);
            }
        }
    }
}
