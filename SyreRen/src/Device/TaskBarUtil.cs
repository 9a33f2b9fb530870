/*
 * Walks the taskbar window tree through user32 to the notification toolbar, then sends it a grid
 * of simulated mouse moves. It does nothing outside Windows NT and logs any exception.
 */
using System;
using System.Runtime.InteropServices;
using SyreRen.Log;

namespace SyreRen.Device
{
    public static class TaskBarUtil
    {
        private struct RECT
        {
            public int left, top, right, bottom;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Removes tray icons of ended processes by moving the mouse over the notification area (Windows only).
        /// </summary>
        public static void RefreshNotification()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            try
            {
                IntPtr hWnd = FindWindow("Shell_TrayWnd", null);
                // Each FindWindowEx searches the children of the handle found in the step before
                // it.
                hWnd = FindWindowEx(hWnd, IntPtr.Zero, "TrayNotifyWnd", null);
                hWnd = FindWindowEx(hWnd, IntPtr.Zero, "SysPager", null);
                hWnd = FindWindowEx(hWnd, IntPtr.Zero, "ToolbarWindow32", null);
                if (hWnd == IntPtr.Zero || !GetClientRect(hWnd, out RECT rect))
                {
                    return;
                }
                // The 5-pixel steps cover the client rectangle; a 200 by 40 toolbar gets 40 by 8
                // positions, so 320 messages.
                for (int x = 0; x < rect.right; x += 5)
                {
                    for (int y = 0; y < rect.bottom; y += 5)
                    {
                        // 0x0200 is WM_MOUSEMOVE, and lParam packs y into the high word and x into
                        // the low word, so x 10 and y 5 become 0x0005000A.
                        SendMessage(hWnd, 0x0200, IntPtr.Zero, (IntPtr)((y << 16) + x));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("RefreshNotification=" + ex.Message, ex);
            }
        }
    }
}
