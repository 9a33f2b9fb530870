/*
 * Joins tag and msg with no separator and logs them with method as the bracketed source.
 */
namespace SyreRen.Log
{
    public static class MyLogHelper
    {
        public static void WriteLog(string tag, string msg, string method)
        {
            LogHelper.WriteLog(tag + msg, method);
        }
    }
}
