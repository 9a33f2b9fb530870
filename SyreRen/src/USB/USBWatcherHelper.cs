/*
 * Starts WMI watchers that call the given handlers when a Win32_USBControllerDevice instance is
 * created or deleted, that is, when a USB device is plugged in or removed, and stops them again.
 * The watchers live in fields of the instance, so RemoveUSBEventWatcher has to be called on the
 * same object to stop them. A second AddUSBEventWatcher without a remove in between overwrites the
 * fields.
 */
using System;
using System.Management;
using SyreRen.Log;

namespace SyreRen.USB
{
    public class USBWatcherHelper
    {
        private ManagementEventWatcher insertWatcher = null;
        private ManagementEventWatcher removeWatcher = null;

        /// <summary>
        /// 添加USB插入、拔出事件监视
        /// </summary>
        public bool AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            try
            {
                // A null handler skips its watcher, so either event can be watched on its own.
                if (usbInsertHandler != null)
                {
                    // withinInterval becomes the WQL WITHIN polling period. WMI checks for new
                    // instances at that interval, so an event can arrive up to that long after the
                    // device is plugged in.
                    insertWatcher = new ManagementEventWatcher(new WqlEventQuery("__InstanceCreationEvent", withinInterval, "TargetInstance ISA 'Win32_USBControllerDevice'"));
                    insertWatcher.EventArrived += usbInsertHandler;
                    insertWatcher.Start();
                }
                if (usbRemoveHandler != null)
                {
                    removeWatcher = new ManagementEventWatcher(new WqlEventQuery("__InstanceDeletionEvent", withinInterval, "TargetInstance ISA 'Win32_USBControllerDevice'"));
                    removeWatcher.EventArrived += usbRemoveHandler;
                    removeWatcher.Start();
                }
                return true;
            }
            catch (Exception ex)
            {
                // On any failure both watchers are stopped and released, so a half-finished start
                // leaves nothing running.
                RemoveUSBEventWatcher();
                LogHelper.WriteLog("AddUSBEventWatcher=" + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 移除USB事件监视
        /// </summary>
        public void RemoveUSBEventWatcher()
        {
            // Each watcher is stopped, disposed and set to null, so calling this again, or before
            // any add, does nothing.
            if (insertWatcher != null)
            {
                insertWatcher.Stop();
                insertWatcher.Dispose();
                insertWatcher = null;
            }
            if (removeWatcher != null)
            {
                removeWatcher.Stop();
                removeWatcher.Dispose();
                removeWatcher = null;
            }
        }
    }
}
