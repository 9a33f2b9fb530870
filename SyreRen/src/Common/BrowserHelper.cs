/*
 * Reads and sets Internet Explorer behaviour through the registry, including the mode of the
 * embedded WebBrowser control, and opens URLs in new processes. Every method catches and logs its
 * own exceptions, so failures are silent to callers.
 */
using System;
using Microsoft.Win32;
using SyreRen.Log;

namespace SyreRen.Common
{
    public static class BrowserHelper
    {
        /// <summary>
        /// Installed IE major version, 11 when it cannot be read.
        /// </summary>
        public static int GetBrowserVersion()
        {
            try
            {
                using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
                {
                    // svcVersion is tried first and Version only when it is missing; "11.0.9600"
                    // gives 11 by taking the part before the first dot.
                    string version = key?.GetValue("svcVersion") as string ?? key?.GetValue("Version") as string;
                    if (!string.IsNullOrEmpty(version))
                    {
                        return int.Parse(version.Split('.')[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("GetBrowserVersion=" + ex.Message, ex);
            }
            return 11;
        }

        /// <summary>
        /// Makes the WebBrowser control of this program use the given IE mode. Never throws.
        /// </summary>
        public static void SetWebBrowserFeatures(int ieVersion)
        {
            try
            {
                // Maps the version to the emulation value: 11 gives 11001, 10 gives 10001, 9 gives
                // 9999, 8 gives 8888, and anything lower gives 7000.
                int mode = ieVersion >= 10 ? ieVersion * 1000 + 1 : ieVersion == 9 ? 9999 : ieVersion == 8 ? 8888 : 7000;
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
                {
                    // The value name is this AppDomain's friendly name, so the setting follows
                    // this program's executable name.
                    key.SetValue(AppDomain.CurrentDomain.FriendlyName, mode, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SetWebBrowserFeatures=" + ex.Message, ex);
            }
        }

        public static void OpenIe(string url)
        {
            try
            {
                System.Diagnostics.Process.Start("iexplore.exe", url);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("OpenIe=" + ex.Message, ex);
            }
        }

        public static void OpenBrowserUrl(string url)
        {
            try
            {
                // Passing a URL alone lets the shell open it with the default handler for its
                // scheme.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("OpenBrowserUrl=" + ex.Message, ex);
            }
        }
    }
}
