/*
 * Decides whether a business operation may start by checking shared state in Program.configEntity
 * in a fixed order and reporting only the first problem found.
 */
using System.Linq;
using GarvedexEntity;

namespace LanveRia.UC
{
    public class Tools
    {
        /// <summary>
        /// 检测锁及证书是否可以办理业务
        /// </summary>
        /// <returns>code为200时正常，否则msg为原因</returns>
        public static RetEntity<string> IsNormal()
        {
            RetEntity<string> ret = new RetEntity<string>();
            // The checks run in order, so with checking in progress and two keys inserted (IsJc
            // true, KeyNum 2) only the checking message is returned.
            if (Program.configEntity.IsJc)
            {
                ret.msg = "正在检测中，请检测完成再操作！";
            }
            else if (Program.configEntity.KeyNum == 0)
            {
                ret.msg = "请插入CA锁！";
            }
            else if (Program.configEntity.KeyNum > 1)
            {
                ret.msg = "只能插入一把锁！";
            }
            else if (Program.configEntity.lisCsp.Count == 0 || !Program.configEntity.lisCert.Any(u => u.UserAge == "签名"))
            {
                // This is reached when there is no CSP entry or no certificate whose UserAge is
                // 签名; one such certificate is enough to pass.
                ret.msg = "未读取到证书，请先检测修复！";
            }
            else
            {
                // code is set only here, so callers must treat any other code as failure and show
                // msg.
                ret.code = "200";
            }
            return ret;
        }
    }
}
