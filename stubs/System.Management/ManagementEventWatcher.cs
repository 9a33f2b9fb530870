// Stand-in for System.Management's ManagementEventWatcher / WqlEventQuery / EventArrivedEventArgs (WMI instance events
// on Win32_USBControllerDevice): looks at the virtual key folder every WITHIN interval and raises __InstanceCreationEvent
// for a key plugged in, __InstanceDeletionEvent for a key pulled out, on a pool thread as WMI does.
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public class WqlEventQuery
    {
        public WqlEventQuery(string eventClassName, TimeSpan withinInterval, string condition)
        {
            EventClassName = eventClassName;
            WithinInterval = withinInterval;
            Condition = condition;
        }

        public string EventClassName { get; set; }
        public TimeSpan WithinInterval { get; set; }
        public string Condition { get; set; }
    }

    public class ManagementEventWatcher : IDisposable
    {
        private readonly WqlEventQuery query;
        private Timer timer;
        private List<string> seen;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            this.query = query;
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            seen = ManagementObjectSearcher.DeviceIds();
            timer = new Timer(Poll, null, query.WithinInterval, query.WithinInterval);
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Poll(object state)
        {
            lock (this)
            {
                List<string> now = ManagementObjectSearcher.DeviceIds();
                // The query's Condition is never read, so every key change fires, while WMI
                // applies the WHERE condition. Every event class other than
                // __InstanceCreationEvent is treated as removal.
                IEnumerable<string> changed = query.EventClassName == "__InstanceCreationEvent" ? now.Except(seen) : seen.Except(now);
                foreach (string id in changed.ToList())
                {
                    ManagementBaseObject target = new ManagementBaseObject("Win32_USBControllerDevice");
                    // Antecedent names the same fixed controller for every key, where WMI names
                    // the actual host controller.
                    target["Antecedent"] = "\\\\.\\root\\cimv2:Win32_USBController.DeviceID=\"PCI\\\\VEN_0000&DEV_0000\\\\0\"";
                    target["Dependent"] = "\\\\.\\root\\cimv2:Win32_PnPEntity.DeviceID=\"" + id.Replace("\\", "\\\\") + "\"";
                    ManagementBaseObject newEvent = new ManagementBaseObject(query.EventClassName);
                    newEvent["TargetInstance"] = target;
                    EventArrived?.Invoke(this, new EventArrivedEventArgs(newEvent));
                }
                seen = now;
            }
        }
    }
}
