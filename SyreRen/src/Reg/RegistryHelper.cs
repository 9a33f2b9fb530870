/*
 * Checks whether registry keys exist and removes the IE zone mapping for the API host. Exists
 * opens the hive in its 64-bit view, so on 64-bit Windows a 32-bit process still sees the native
 * keys. Any error there counts as a missing key.
 */
using System;
using Microsoft.Win32;
using SyreRen.Common;
using SyreRen.Log;

namespace SyreRen.Reg
{
    public static class RegistryHelper
    {
        private const string ZoneMapDomains = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains";

        /// <summary>
        /// True only when the HKCR subkey really exists (the guard before COM activation).
        /// </summary>
        public static bool ClassesRootIsExsit(string subKey)
        {
            return Exists(RegistryHive.ClassesRoot, subKey);
        }

        public static bool LocalMachineIsExsit(string subKey)
        {
            return Exists(RegistryHive.LocalMachine, subKey);
        }

        /// <summary>
        /// Removes the IE zone mapping of the service host (ApiUrl). Never throws.
        /// </summary>
        public static void DelZoneMap()
        {
            try
            {
                // Only the host of ApiUrl is used, so scheme, port and path are dropped; an empty
                // or malformed setting throws here and is logged.
                string host = new Uri(ConfigHelper.GetConfigValue("ApiUrl")).Host;
                // Passing false makes a missing subkey a no-op instead of an error.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(ZoneMapDomains + "\\" + host, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DelZoneMap=" + ex.Message, ex);
            }
        }

        private static bool Exists(RegistryHive hive, string subKey)
        {
            try
            {
                using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
                using (RegistryKey key = root.OpenSubKey(subKey))
                {
                    return key != null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("RegistryExists=" + ex.Message, ex);
                return false;
            }
        }
    }
}
