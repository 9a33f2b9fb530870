/*
 * Starts external programs. StartProcess skips the start when a process with that name is already
 * running and logs errors instead of throwing. InstallDriver runs elevated and lets its exceptions
 * reach the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using SyreRen.Log;

namespace SyreRen.Common
{
    public static class ProcessHelper
    {
        /// <summary>
        /// Starts exePath unless a process named processName already runs. Never throws.
        /// </summary>
        public static void StartProcess(string processName, string exePath, ProcessWindowStyle style)
        {
            try
            {
                // GetProcessesByName expects the name without ".exe"; any matching process
                // suppresses the start.
                if (System.Diagnostics.Process.GetProcessesByName(processName).Length > 0)
                {
                    return;
                }
                ProcessStartInfo info = new ProcessStartInfo(exePath);
                info.WindowStyle = style;
                // The working directory is the executable's folder, so relative paths used by that
                // program resolve there.
                info.WorkingDirectory = Path.GetDirectoryName(exePath);
                System.Diagnostics.Process.Start(info);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("StartProcess=" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Starts the installer/updater as administrator without waiting.
        /// </summary>
        public static void InstallDriver(string exePath)
        {
            ProcessStartInfo info = new ProcessStartInfo(exePath);
            info.UseShellExecute = true;
            // The runas verb needs UseShellExecute; declining the elevation prompt surfaces to the
            // caller as an exception.
            info.Verb = "runas";
            System.Diagnostics.Process.Start(info);
        }
    }
}
