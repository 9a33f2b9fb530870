/*
 * Shows a grid of clickable categories and icons in an embedded browser and opens the chosen link.
 * The constructor calls Bind, which shows a loading message and then fetches two cached lists on a
 * worker thread: the categories (retQyEntity) and the entries (retEntity). When the fetch
 * completes, the handler builds HTML for one tab and one panel per category and places it in a
 * resource template. Each value inserted into markup goes through HtmlEncode or EncodeJsString.
 * The form is then exposed to page script, so clicks in the page can call OpenUrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Common;
using System.Runtime.InteropServices;

namespace LanveRia.Ywbl
{
    [ComVisible(true)]
    public partial class BHXTForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both results start as empty instances and are replaced by DoWork. If a fetch throws, the
        /// field keeps its earlier value, and RunWorkerCompleted still runs and reads it.
        /// </summary>
        RetEntity<List<DicEntity>> retQyEntity = new RetEntity<List<DicEntity>>();
        RetEntity<List<BHEntity>> retEntity = new RetEntity<List<BHEntity>>();
        public BHXTForm()
        {
            InitializeComponent();
            this.Bind();
        }

        public void Bind()
        {
            // The browser feature settings are applied before any DocumentText is set, so the
            // first page already renders under them.
            int browserVer = BrowserHelper.GetBrowserVersion();
            BrowserHelper.SetWebBrowserFeatures(browserVer);
            wbJyxt.DocumentText = "<div style='color:#1890FF;font-family: Microsoft YaHei;font-weight:bold;size:15px;text-align:center;'>数据获取中。。。</div>";
            BackgroundWorker worker = new BackgroundWorker();
            // Runs on a pool thread and only assigns the two fields. The completed handler reads
            // them afterwards on the thread that created the worker.
            worker.DoWork += (s, e) =>
            {
                retQyEntity = CacheApi.GetBHQyCacheList();
                retEntity = CacheApi.GetBHCacheList();
            };
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerGetJyxtList_RunWorkerCompleted);
            worker.RunWorkerAsync(this);
        }

        private void workerGetJyxtList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // _NavBuilderHTML fills the {{sbNav_l}} tab list and _DivBuilderHTML fills the
            // {{sbDiv_r}} panels, in the order of the categories. If the category fetch did not
            // return code "200", both stay empty and the template shows no tabs.
            StringBuilder _NavBuilderHTML = new StringBuilder();
            StringBuilder _DivBuilderHTML = new StringBuilder();
            if (retQyEntity.code == "200")
            {
                for (int i = 0; i < retQyEntity.data.Count; i++)
                {
                    string code = retQyEntity.data[i].DictValue;
                    string name = retQyEntity.data[i].DictLabel;                                      
                    string htmlCode = WebUtility.HtmlEncode(code);
                    string jsCode = EncodeJsString(code);
                    // Only the first category gets the "now" tab class and a panel without
                    // "hidden", so that panel is the one visible at first.
                    if (i == 0)
                    {
                        _DivBuilderHTML.Append(" <div id=\"div" + htmlCode + "\">");
                        _NavBuilderHTML.Append("<li class=\"now\" onclick=\"show(this,'" + jsCode + "')\">");
                    }
                    else
                    {
                        _DivBuilderHTML.Append(" <div id=\"div" + htmlCode + "\" class=\"hidden\">");
                        _NavBuilderHTML.Append("<li onclick=\"show(this,'" + jsCode + "')\">");
                    }
                    _NavBuilderHTML.Append("<a href=\"#\">" + WebUtility.HtmlEncode(name) + "</a>");
                    _NavBuilderHTML.Append("</li>");
                    _DivBuilderHTML.Append(" <ul class=\"nav_r\">");
                    // An entry belongs to a category when its typeid equals the category's
                    // DictValue exactly. A category with no entries still produces an empty ul.
                    List<BHEntity> dataList = retEntity.data.Where(u => u.typeid == code).ToList();
                    foreach (BHEntity info in dataList)
                    {
                        string menuName = info.name;
                        string href = info.url;
                        string openBrowser = info.isIe;
                        string appid = info.url;
                        // FileUrl is prefixed to the relative image path with no separator added,
                        // so any separator must already be part of one of the two values.
                        string imgUrl = Program.configEntity.FileUrl + info.imgUrl;
                        _DivBuilderHTML.Append(" <li onclick=\"openUrl('" + EncodeJsString(href) + "', '" + EncodeJsString(openBrowser) + "')\"><a href=\"#\" ><img src=\"" + WebUtility.HtmlEncode(imgUrl) + "\"  /></a></li>");
                    }
                    _DivBuilderHTML.Append(" </ul>");
                    _DivBuilderHTML.Append(" </div>");
                }
            }
            // Both placeholders are replaced in the template text from the bhxt2 resource. Replace
            // swaps every occurrence of each placeholder.
            string _HTML = Properties.Resources.bhxt2.Replace("{{sbNav_l}}", _NavBuilderHTML.ToString()).Replace("{{sbDiv_r}}", _DivBuilderHTML.ToString());
            wbJyxt.DocumentText = _HTML;
            // Sets this form as window.external for page script, which needs the class-level
            // ComVisible attribute. Its public OpenUrl is what the page can reach.
            wbJyxt.ObjectForScripting = this;
        }

        private static string EncodeJsString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '/' || c == ':' || c == '-' || c == '_')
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
        /// Only the value "1" selects OpenIe. Any other value, including an empty string, goes to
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
