/*
 * Lists USB devices through WMI and picks the USB controller device out of a WMI plug or unplug
 * event. GetAllUsbDevices reads every Win32_PnPEntity DeviceID and keeps those that begin with
 * USB\VID_xxxx&PID_xxxx. It returns one CAEntity per matching entity with only vid and pid set, so
 * the same pair can repeat for a device that has several entities. WhoUSBControllerDevice handles
 * the events raised by USBWatcherHelper's watchers, whose target instance is a
 * Win32_USBControllerDevice.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text.RegularExpressions;
using GarvedexEntity;
using SyreRen.Log;

namespace SyreRen.USB
{
    public static class USBHelper
    {
        /// <summary>
        /// 获取所有USB设备，只填vid、pid（4位大写十六进制）
        /// </summary>
        public static RetEntity<IList<CAEntity>> GetAllUsbDevices()
        {
            RetEntity<IList<CAEntity>> retEntity = new RetEntity<IList<CAEntity>>();
            try
            {
                IList<CAEntity> list = new List<CAEntity>();
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT DeviceID FROM Win32_PnPEntity"))
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject mo in collection)
                    {
                        // The match is anchored at the start and ignores case. For example,
                        // USB\VID_1a2b&PID_0c3d\5&123 gives vid 1A2B and pid 0C3D after ToUpper.
                        // IDs of other buses, and a null DeviceID, which Convert.ToString turns
                        // into an empty string, do not match and are skipped.
                        Match match = Regex.Match(Convert.ToString(mo["DeviceID"]), @"^USB\\VID_([0-9A-F]{4})&PID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
                        if (match.Success)
                        {
                            list.Add(new CAEntity { vid = match.Groups[1].Value.ToUpper(), pid = match.Groups[2].Value.ToUpper() });
                        }
                    }
                }
                retEntity.code = "200";
                retEntity.data = list;
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetAllUsbDevices=" + ex.Message, ex);
            }
            return retEntity;
        }

        /// <summary>
        /// 插拔事件中的USB控制器设备
        /// </summary>
        public static USBControllerDevice[] WhoUSBControllerDevice(EventArrivedEventArgs e)
        {
            try
            {
                ManagementBaseObject mbo = e.NewEvent["TargetInstance"] as ManagementBaseObject;
                if (mbo != null && mbo.ClassPath.ClassName == "Win32_USBControllerDevice")
                {
                    // Antecedent and Dependent are WMI object paths of the form
                    // Class.DeviceID="...". The quotes are removed and the text between the first
                    // and second '=' is kept, so a value containing another '=' is cut there. A
                    // value with no '=' throws, which is logged and gives an empty array.
                    string antecedent = Convert.ToString(mbo["Antecedent"]).Replace("\"", "").Split('=')[1];
                    string dependent = Convert.ToString(mbo["Dependent"]).Replace("\"", "").Split('=')[1];
                    return new USBControllerDevice[] { new USBControllerDevice { Antecedent = antecedent, Dependent = dependent } };
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("WhoUSBControllerDevice=" + ex.Message, ex);
            }
            // Another event class, a missing target instance or any failure gives an empty array,
            // never null.
            return new USBControllerDevice[0];
        }
    }
}
