using System;
using System.Text;
using System.Management;
using System.Linq;
using System.Collections.Generic;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// This class determines which COM ports are actually Bluetooth COM ports.
    /// The method for searching these ports is Windows specific
    /// </summary>
    class BluetoothComInfo
    {
        string name;
        string addr;
        string portName;

        /// <summary>
        /// Builds a list of BluetoothComInfo objects for each Bluetooth COM port that is in use
        /// </summary>
        /// <returns>List of BluetoothComInfo objects for each Bluetooth COM port in use</returns>
        public static List<BluetoothComInfo> getAllValidPorts()
        {
            var valid = new List<BluetoothComInfo>();
            // A failure of the query itself ends the search and returns the ports found so far; a
            // port that fails, such as one without a PNPDeviceID, is skipped.
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort"))
                using (var collection = searcher.Get())
                {
                    var ports = collection
                        .Cast<ManagementObject>()
                        .Select(s => new { Name = s["Name"], DeviceID = s["DeviceID"], PNPDeviceID = s["PNPDeviceID"] });

                    foreach (var port in ports)
                    {
                        try
                        {
                            string PNPDeviceID = port.PNPDeviceID.ToString();
                            if (PNPDeviceID.Contains("BTHENUM")) // Only include Bluetooth ports
                            {
                                var splitDevice = PNPDeviceID.Split('&');
                                // Split always returns at least one element, so this test always passes
                                // and the last element always exists.
                                if (splitDevice.Length >= 1)
                                {
                                    // The address is the last '&'-separated part of the PNP ID, cut at the
                                    // first '_'. Twelve hex digits are required, and an all-zero address
                                    // is skipped.
                                    string addr = splitDevice[splitDevice.Length - 1].Split('_')[0];
                                    if (addr != null && addr.Length == 12 && addr != "000000000000")
                                    {
                                        BluetoothComInfo info = new BluetoothComInfo(addr, (string) port.DeviceID);
                                        info.findDeviceName();  // Look up the Bluetooth device name
                                        valid.Add(info);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            //Something bad happened when searching for COM ports. Most likely was that the device is not actually a Bluetooth COM port
                            //or doesn't actually exist
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return valid;
        }

        public BluetoothComInfo(string addr, string portName)
        {
            this.addr = addr;
            this.portName = portName;
            name = "";
        }

        /// <summary>
        /// Looks up the friendly name of the device
        /// </summary>
        /// <returns>If the friendly name was found</returns>
        public bool findDeviceName()
        {
            // The registry key is named by the raw twelve-digit address taken from the PNP ID,
            // without colons.
            var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\BTHPORT\Parameters\Devices\" + addr);
            var v = key != null ? key.GetValue("Name") : null;
            if (key != null)
            {
                key.Close();
            }
            // A value that is not a byte array throws here and is reported as not found, leaving
            // name empty.
            try
            {
                if (v != null)
                {
                    // The stored name is raw bytes decoded with the system ANSI code page, and
                    // trailing NUL padding is trimmed off.
                    name = System.Text.Encoding.Default.GetString((byte[])v);
                    if (name != null)
                    {
                        name = name.Trim('\0');
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // We assume that if the registry entry cannot be found for this device then
                // it is not registered with Windows as a trusted Bluetooth device
            }
            return false;
        }

        /// <summary>
        /// The name associated with this port. If no friendly name is available the address is used instead
        /// </summary>
        /// <returns>The friendly name</returns>
        public string getName()
        {
            // An empty name falls back to the colon-separated address, so callers always get a
            // displayable string.
            if (name != null && name != "")
            {
                return name;
            }
            return getAddr();
        }

        /// <summary>
        /// Returns the device address seperated by colons. Uses the format XX:XX:XX:XX:XX:XX all left-aligned.
        /// </summary>
        /// <returns>The device address seperated by colons</returns>
        public string getAddr()
        {
            // Each insert shifts later characters right, hence the offsets 2, 5, 8, 11 and 14. For
            // example, 001122334455 becomes 00:11:22:33:44:55. This assumes addr has twelve
            // characters.
            string result = addr.Insert(2, ":");
            result = result.Insert(5, ":");
            result = result.Insert(8, ":");
            result = result.Insert(11, ":");
            result = result.Insert(14, ":");
            return result;
        }

        public string getPortName()
        {
            return portName;
        }
    }
}
