// Stand-in for Windows' WMI (System.Management), which does not exist off Windows. It answers
// only "SELECT * FROM Win32_SerialPort", the query BluetoothComInfo.getAllValidPorts makes, from a
// plain listing of serial ports: one port a line, "Name TAB DeviceID TAB PNPDeviceID". The listing
// is the file named by WMI_SERIAL_PORTS, or wmi-serial-ports.txt in the temporary folder; the
// gateway module stand-in (stubs/DT50Module) writes it when it starts.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        private static string ListingPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("WMI_SERIAL_PORTS") ?? Path.Combine(Path.GetTempPath(), "wmi-serial-ports.txt");
            }
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            if (query.Trim().EndsWith("FROM Win32_SerialPort", StringComparison.OrdinalIgnoreCase) && File.Exists(ListingPath))
            {
                foreach (string line in File.ReadAllLines(ListingPath))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length == 3)
                    {
                        found.Add(new ManagementObject(fields[0], fields[1], fields[2]));
                    }
                }
            }
            return new ManagementObjectCollection(found);
        }

        /// <summary>
        /// Nothing to release: the listing is read whole in Get
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string name, string deviceID, string pnpDeviceID)
        {
            properties["Name"] = name;
            properties["DeviceID"] = deviceID;
            properties["PNPDeviceID"] = pnpDeviceID;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
