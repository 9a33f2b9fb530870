/*
 * Checks whether a vendor's SKF library sees any device, loading the DLL at run time so its path
 * can be chosen by the caller. EnumDev looks up SKF_EnumDev by name and wraps it in a stdcall
 * delegate. It calls that function twice: first with no buffer to learn the size of the name list,
 * then with a buffer of that size. Once the library is loaded, the finally block frees it on every
 * path.
 */
using System;
using System.Runtime.InteropServices;
using SyreRen.Log;

namespace SyreRen.USB
{
    public static class SKFHelper
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint SKF_EnumDev(int bPresent, byte[] szNameList, ref uint pulSize);

        /// <summary>
        /// 通过厂商SKF库枚举设备，有设备返回true
        /// </summary>
        public static bool EnumDev(string libPath)
        {
            IntPtr hModule = IntPtr.Zero;
            try
            {
                hModule = LoadLibrary(libPath);
                if (hModule == IntPtr.Zero)
                {
                    // GetLastWin32Error is meaningful here because LoadLibrary is declared with
                    // SetLastError = true.
                    LogHelper.WriteLog("LoadLibrary=" + libPath + " " + Marshal.GetLastWin32Error(), "EnumDev");
                    return false;
                }
                IntPtr proc = GetProcAddress(hModule, "SKF_EnumDev");
                if (proc == IntPtr.Zero)
                {
                    return false;
                }
                SKF_EnumDev enumDev = (SKF_EnumDev)Marshal.GetDelegateForFunctionPointer(proc, typeof(SKF_EnumDev));
                uint size = 0;
                // A nonzero return from the size query, or a reported size of 2 or less, is taken
                // to mean no device is present.
                if (enumDev(1, null, ref size) != 0 || size <= 2)
                {
                    return false;
                }
                byte[] nameList = new byte[size];
                // Returns true only if the second call succeeds and the list starts with a nonzero
                // byte, that is, holds at least one name.
                return enumDev(1, nameList, ref size) == 0 && nameList[0] != 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("EnumDev=" + ex.Message, ex);
                return false;
            }
            finally
            {
                if (hModule != IntPtr.Zero)
                {
                    FreeLibrary(hModule);
                }
            }
        }
    }
}
