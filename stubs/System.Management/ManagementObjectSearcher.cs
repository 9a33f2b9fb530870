// Stand-in for System.Management's ManagementObjectSearcher / ManagementObjectCollection (WMI queries): the only query
// made is for the PnP devices, answered with one Win32_PnPEntity "USB\VID_xxxx&PID_xxxx\<keyNo>" per plugged virtual key.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using KeyDevice;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// The query string is ignored: Get returns the plugged keys' PnP entities whatever is
        /// asked, unlike WMI, which runs the query.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementBaseObject> list = new List<ManagementBaseObject>();
            foreach (string id in DeviceIds())
            {
                ManagementObject mo = new ManagementObject("Win32_PnPEntity");
                mo["DeviceID"] = id;
                list.Add(mo);
            }
            return new ManagementObjectCollection(list);
        }

        internal static List<string> DeviceIds()
        {
            return VirtualKey.Plugged().Select(k => "USB\\VID_" + k.vid.ToUpper() + "&PID_" + k.pid.ToUpper() + "\\" + k.keyNo).ToList();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> list;

        internal ManagementObjectCollection(List<ManagementBaseObject> list)
        {
            this.list = list;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
