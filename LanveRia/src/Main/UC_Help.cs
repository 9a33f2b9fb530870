/*
 * Fills two panels with clickable links, one for help URLs and one for driver and plugin
 * downloads. Both lists are fetched from CacheApi in a single background step started by the
 * constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.Form;
using SyreRen.Log;

namespace LanveRia.Main
{
    /// <summary>
    /// 在线帮助：帮助链接及驱动插件下载
    /// </summary>
    public partial class UC_Help : UserControl
    {
        RetEntity<List<ZhuShouUrlEntity>> retUrlEntity = new RetEntity<List<ZhuShouUrlEntity>>();
        RetEntity<List<ZhushouPlugEntity>> retPlugEntity = new RetEntity<List<ZhushouPlugEntity>>();

        public UC_Help()
        {
            InitializeComponent();
            // Each list is shown only if its own code is "200", so one failed list does not hide
            // the other; an exception in either fetch skips both and is only logged.
            BackWorkHelper.Run(() =>
            {
                retUrlEntity = CacheApi.ZhushouUrlCacheList();
                retPlugEntity = CacheApi.GetZhuShouPlugCacheList();
            }, () =>
            {
                if (retUrlEntity.code == "200")
                {
                    foreach (var item in retUrlEntity.data)
                    {
                        AddLink(flpUrl, item.name, item.url);
                    }
                }
                if (retPlugEntity.code == "200")
                {
                    foreach (var item in retPlugEntity.data)
                    {
                        AddLink(flpPlug, item.name, item.url);
                    }
                }
            }, (ex) =>
            {
                LogHelper.WriteLog("UC_Help", ex);
            });
        }

        private void AddLink(FlowLayoutPanel panel, string name, string url)
        {
            LinkLabel link = new LinkLabel() { Text = name, Tag = url, AutoSize = true, Margin = new Padding(10) };
            // The handler reads the URL back from the sender's Tag, so each link opens its own
            // address.
            link.LinkClicked += (s, e) => BrowserHelper.OpenBrowserUrl((string)((LinkLabel)s).Tag);
            panel.Controls.Add(link);
        }
    }
}
