using System;
using System.Collections.Generic;
using System.IO;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Remembers the name shown for each Bluetooth device address. The names are kept in a plain
    /// file in the user's application data folder, one "address TAB name" a line, so a rename
    /// made from the module settings lasts across runs.
    /// </summary>
    class BluetoothNameRegistry
    {
        private Dictionary<string, string> names = new Dictionary<string, string>();
        private string file;

        /// <summary>
        /// Loads the registry from the user's application data folder
        /// </summary>
        /// <returns>The registry with every name saved so far</returns>
        public static BluetoothNameRegistry getRegistry()
        {
            BluetoothNameRegistry registry = new BluetoothNameRegistry();
            registry.file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DT50_Windows_Controller", "BluetoothNames.txt");
            if (File.Exists(registry.file))
            {
                foreach (string line in File.ReadAllLines(registry.file))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                    {
                        registry.names[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                }
            }
            return registry;
        }

        /// <summary>
        /// Adds the device with the given name only when its address is not known yet, so a name
        /// set earlier is kept
        /// </summary>
        public void checkAndAddDevice(string addr, string name)
        {
            if (!names.ContainsKey(addr))
            {
                setDeviceName(addr, name);
            }
        }

        /// <summary>
        /// The name saved for the address, or null for an unknown address
        /// </summary>
        public string getDeviceName(string addr)
        {
            string name;
            names.TryGetValue(addr, out name);
            return name;
        }

        public void setDeviceName(string addr, string name)
        {
            names[addr] = name;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> entry in names)
            {
                lines.Add(entry.Key + "\t" + entry.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }
}
