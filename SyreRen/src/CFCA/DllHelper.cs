using System.Runtime.InteropServices;

namespace SyreRen.CFCA
{
    /// <summary>
    /// Exports of the key vendor's DLL (Windows only; elsewhere the call throws DllNotFoundException).
    /// </summary>
    public static class DllHelper
    {
        /// <summary>
        /// Removes the empty key containers on the key.
        /// </summary>
        [DllImport("HDKeyApi.dll")]
        public static extern int HD_ClearEmptyContainer();
    }
}
