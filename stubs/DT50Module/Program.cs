// Stand-in for the DT50 Bluetooth serial gateway module, for running and testing the console off
// Windows and without the hardware. It opens a pseudo-terminal whose other end plays the module's
// paired Bluetooth COM port, "pairs" it (a line in the WMI stand-in's listing of serial ports and
// the device name in the registry key BluetoothComInfo.findDeviceName reads), prints
// "PORT <path>", then serves the port until it is killed:
//  - data mode: what arrives goes back, as through a loopback plug on the module's wired port,
//    and is logged here;
//  - "///" with a second of silence before and after switches to AT mode;
//  - AT mode: commands end in CR; the reply is the command, any data line, then OK (ERROR for an
//    unknown command), each line ending CR LF. Settings keep what is set; output pin 12 drives
//    input 10 and output pin 14 drives input 11, as on a test fixture. AT*ADDM returns to data mode.
// Usage: mono DT50Module.exe [name [twelve-hex-digit address]]
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DT50Module
{
    class Program
    {
        static readonly TimeSpan GUARD_TIME = TimeSpan.FromMilliseconds(900);

        [DllImport("libc", SetLastError = true)]
        static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr winsize);
        [DllImport("libc")]
        static extern IntPtr ttyname(int fd);
        [DllImport("libc")]
        static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")]
        static extern int poll(short[] fds, uint count, int timeout);
        [DllImport("libc")]
        static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        static int master;
        static bool atMode;
        static DateTime lastReceived = DateTime.MinValue;
        static StringBuilder pending = new StringBuilder();
        static Dictionary<string, string> settings = new Dictionary<string, string>();
        static Dictionary<int, string> pins = new Dictionary<int, string>();

        static void Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "DT50";
            string addr = args.Length > 1 ? args[1] : "0080E1A2B3C4";
            settings["AGLN"] = "\"" + name + "\"";
            settings["AGSM"] = "1";
            settings["AMRS"] = "5,1,1,1,2";
            settings["ADWM"] = "0,0";
            settings["ADWDRP"] = "000000000000";

            int slave;
            if (openpty(out master, out slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) != 0)
            {
                throw new IOException("openpty failed: " + Marshal.GetLastWin32Error());
            }
            // The slave end stays open here too, so the master never reads as hung up while the
            // console is disconnected; raw mode keeps the line from echoing before it connects.
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            string port = Marshal.PtrToStringAnsi(ttyname(slave));

            string listing = Environment.GetEnvironmentVariable("WMI_SERIAL_PORTS") ?? Path.Combine(Path.GetTempPath(), "wmi-serial-ports.txt");
            File.WriteAllText(listing, "Standard Serial over Bluetooth link (" + port + ")\t" + port
                + "\tBTHENUM\\{00001101-0000-1000-8000-00805F9B34FB}_LOCALMFG&0002\\7&1A2B3C4D&0&" + addr + "_C00000000\n");
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\services\BTHPORT\Parameters\Devices\" + addr))
            {
                key.SetValue("Name", Encoding.Default.GetBytes(name + "\0"));
            }
            Console.WriteLine("PORT " + port);

            byte[] buffer = new byte[256];
            short[] pollFd = { (short)master, 0, 1, 0 }; // struct pollfd { int fd; short events = POLLIN; short revents; }
            while (true)
            {
                int count = 0;
                if (poll(pollFd, 1, 100) > 0)
                {
                    count = (int)read(master, buffer, (IntPtr)buffer.Length);
                    if (count < 0)
                    {
                        Thread.Sleep(100);
                        count = 0;
                    }
                }
                DateTime now = DateTime.UtcNow;
                for (int i = 0; i < count; i++)
                {
                    receive((char)buffer[i], now);
                }
                if (count == 0)
                {
                    guardTimePassed(now);
                }
            }
        }

        /// <summary>
        /// After a guard time of silence, held-back slashes are either the escape or plain data
        /// </summary>
        static void guardTimePassed(DateTime now)
        {
            if (!atMode && pending.Length > 0 && now - lastReceived >= GUARD_TIME)
            {
                if (pending.ToString() == "///")
                {
                    atMode = true;
                    pending.Clear();
                    Console.WriteLine("AT mode");
                }
                else
                {
                    loopBack("");
                }
            }
        }

        /// <summary>
        /// In data mode a '/' after a guard time of silence is held back, with up to two more, until
        /// the silence after them shows whether they were the escape.
        /// </summary>
        static void receive(char c, DateTime now)
        {
            guardTimePassed(now);
            if (atMode)
            {
                if (c == '\r')
                {
                    command(pending.ToString());
                    pending.Clear();
                }
                else if (c != '\n')
                {
                    pending.Append(c);
                }
            }
            else if (c == '/' && pending.Length < 3 && (pending.Length > 0 || now - lastReceived >= GUARD_TIME))
            {
                pending.Append(c);
            }
            else
            {
                loopBack(c.ToString());
            }
            lastReceived = now;
        }

        static void loopBack(string text)
        {
            text = pending + text;
            pending.Clear();
            send(text);
            Console.WriteLine("DATA " + text.Replace("\r", "<0D>").Replace("\n", "<0A>"));
        }

        static void command(string line)
        {
            string reply = answer(line);
            Console.WriteLine("AT " + line + " -> " + (reply ?? "ERROR"));
            send(line + "\r\n" + (reply == null ? "ERROR\r\n" : reply == "" ? "OK\r\n" : reply + "\r\nOK\r\n"));
            if (line == "AT*ADDM")
            {
                atMode = false;
                Console.WriteLine("data mode");
            }
        }

        /// <summary>
        /// The data line of the reply, "" when there is none, or null for an unknown command
        /// </summary>
        static string answer(string line)
        {
            int equals = line.IndexOf('=');
            if (!line.StartsWith("AT*"))
            {
                return null;
            }
            string name = line.Substring(3, (equals >= 0 ? equals : line.Length) - 3).TrimEnd('?');
            string[] fields = equals >= 0 ? line.Substring(equals + 1).Split(',') : new string[0];
            string value;
            try
            {
                switch (name)
                {
                    case "ADDM":
                    case "AMCIO":
                        return "";
                    case "AMWIO":
                        pins[int.Parse(fields[0])] = fields[1];
                        return "";
                    case "AMRIO":
                        int pin = int.Parse(fields[0]);
                        pins.TryGetValue(pin == 10 ? 12 : pin == 11 ? 14 : pin, out value);
                        return "*AMRIO:" + (value ?? "0");
                    case "ADRDRP":
                        return "*ADRDRP:" + settings["ADWDRP"] + ",2,0,\"\"";
                    case "ADWDRP":
                        settings[name] = fields[1];
                        return "";
                    case "AGLN":
                    case "AGSM":
                    case "AGFP":
                    case "AMRS":
                    case "ADWM":
                    case "AGMSP":
                    case "ADDCP":
                    case "ADNRP":
                        if (line.EndsWith("?"))
                        {
                            return settings.TryGetValue(name, out value) ? "*" + name + ":" + value : null;
                        }
                        // The last field of a set is the "store" flag; AT*AMRS has two such fields.
                        settings[name] = string.Join(",", fields, 0, fields.Length - (name == "AMRS" ? 2 : 1));
                        return "";
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        static void send(string text)
        {
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
            write(master, bytes, (IntPtr)bytes.Length);
        }
    }
}
