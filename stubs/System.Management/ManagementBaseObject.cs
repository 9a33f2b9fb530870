// Stand-in for System.Management's ManagementBaseObject / ManagementObject / ManagementPath (WMI objects):
// a class name and the properties the callers read.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string className)
        {
            ClassPath = new ManagementPath { ClassName = className };
        }

        public ManagementPath ClassPath { get; private set; }

        public object this[string propertyName]
        {
            // A property that was never set throws KeyNotFoundException here, where WMI throws
            // ManagementException.
            get { return properties[propertyName]; }
            set { properties[propertyName] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className) : base(className)
        {
        }
    }

    public class ManagementPath
    {
        public string ClassName { get; internal set; }
    }
}
