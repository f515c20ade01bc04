// Stand-in for System.Management (WMI), whose searcher throws NotImplementedException under Mono.
// It answers the two queries the program makes from this machine: Win32_BaseBoard's
// SerialNumber comes from /etc/machine-id; there is no drive C: here, so Win32_LogicalDisk where
// name='C:' has no row.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties.ContainsKey(propertyName) ? properties[propertyName] : null; }
            internal set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal readonly List<ManagementObject> Items = new List<ManagementObject>();

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var result = new ManagementObjectCollection();
            if (query.IndexOf("Win32_BaseBoard", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var board = new ManagementObject();
                board["SerialNumber"] = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : null;
                result.Items.Add(board);
            }
            return result;
        }
    }
}
