using System;
using System.ComponentModel;
using SyreRen.Log;

namespace SyreRen.Form
{
    public static class BackWorkHelper
    {
        /// <summary>
        /// Runs doWork on a background thread; onCompleted or onError(ex) then run on the calling (UI) thread.
        /// </summary>
        public static void Run(Action doWork, Action onCompleted, Action<Exception> onError)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, e) => doWork();
            worker.RunWorkerCompleted += (s, e) =>
            {
                worker.Dispose();
                if (e.Error != null)
                {
                    LogHelper.WriteLog("BackWorkHelper.Run=" + e.Error.Message, e.Error);
                    onError?.Invoke(e.Error);
                }
                else
                {
                    onCompleted?.Invoke();
                }
            };
            worker.RunWorkerAsync();
        }
    }
}
