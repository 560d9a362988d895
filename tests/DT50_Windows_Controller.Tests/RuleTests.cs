/*
 * These tests check the port, name and escape rules directly, with no window. Each test writes its
 * inputs, such as listing lines, a registry value or saved names, into the scratch folders the
 * constructor resets.
 */
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace DT50_Windows_Controller.Tests
{
    /// <summary>
    /// The rules the jobs rest on: which ports count as Bluetooth ports, which name a device keeps,
    /// and how hex escapes become bytes
    /// </summary>
    public class RuleTests
    {
        public RuleTests()
        {
            Scratch.Reset();
        }

        [Fact]
        public void OnlyBluetoothPortsWithARealAddressAreListed()
        {
            // Of these five ports only Named and Unnamed are expected to be listed; Wired,
            // Unpaired and Short are expected to be dropped.
            File.WriteAllLines(Scratch.Listing, new[] {
                "Named\tCOM3\tBTHENUM\\{00001101}_LOCALMFG&0002\\7&1&0&0080E1000031_C00000000",
                "Unnamed\tCOM4\tBTHENUM\\{00001101}_LOCALMFG&0002\\7&1&0&0080E1000032_C00000000",
                "Wired\tCOM5\tUSB\\VID_0403&PID_6001\\0080E1000033",
                "Unpaired\tCOM6\tBTHENUM\\{00001101}_LOCALMFG&0000\\7&1&0&000000000000_00000000",
                "Short\tCOM7\tBTHENUM\\{00001101}_LOCALMFG&0002\\7&1&0&0080E1_C00000000" });
            // A name found in the registry under the address is used instead of the address. The
            // bytes are NUL-padded, and the test expects "Named Module" without the padding. COM4
            // has no entry, so its address serves as its name.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\services\BTHPORT\Parameters\Devices\0080E1000031"))
            {
                key.SetValue("Name", Encoding.Default.GetBytes("Named Module\0\0"));
            }

            var ports = BluetoothComInfo.getAllValidPorts();

            Assert.Equal(new[] { "COM3 Named Module 00:80:E1:00:00:31", "COM4 00:80:E1:00:00:32 00:80:E1:00:00:32" },
                ports.Select(p => p.getPortName() + " " + p.getName() + " " + p.getAddr()));
        }

        [Fact]
        public void AKnownDeviceKeepsItsNameAcrossRuns()
        {
            BluetoothNameRegistry.getRegistry().setDeviceName("00:80:E1:00:00:41", "Mine");
            BluetoothNameRegistry registry = BluetoothNameRegistry.getRegistry();
            // A name already saved for an address is kept when checkAndAddDevice offers another
            // one. A new address is added with the name offered.
            registry.checkAndAddDevice("00:80:E1:00:00:41", "Theirs");
            registry.checkAndAddDevice("00:80:E1:00:00:42", "New");

            Assert.Equal("Mine", BluetoothNameRegistry.getRegistry().getDeviceName("00:80:E1:00:00:41"));
            Assert.Equal("New", BluetoothNameRegistry.getRegistry().getDeviceName("00:80:E1:00:00:42"));
            // An address never added returns null.
            Assert.Null(registry.getDeviceName("00:80:E1:00:00:43"));
        }

        [Fact]
        public void OnlyWellFormedHexEscapesBecomeBytes()
        {
            // "<41>" and lower-case "<0d>" become bytes. "<ZZ>", which is not hex, and the
            // unclosed "<4" stay as text, while textMessage keeps the input as typed.
            SerialMessage message = new SerialMessage(null, "<41>b<0d><ZZ><4");

            Assert.Equal("Ab\r<ZZ><4", message.message);
            Assert.Equal("<41>b<0d><ZZ><4", message.textMessage);
        }
    }
}
