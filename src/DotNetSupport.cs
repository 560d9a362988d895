using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Adds the ability to add color to each line of a RichTextBox instead of coloring all text in a box
    /// This functionality is not supported by the RichTextBox .NET class
    /// </summary>
    public static class RichTextBoxExtensions
    {
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            // The caret is moved to the end with an empty selection so the colour applies only to
            // the appended text. The background is then restored so later plain appends stay
            // uncoloured.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionBackColor = color;
            box.AppendText(text);
            box.SelectionBackColor = box.BackColor;
        }
    }

    /// <summary>
    /// Wrapper class for the objects needed for switching between communication modes
    /// </summary>
    public class SwitchModeParams
    {
        public SwitchModeParams(SerialPort conn)
        {
            message = "";
            connection = conn;
            pendingDisconnect = false;
        }

        public bool pendingDisconnect { get; set; }
        public SerialPort connection { get; set; }
        public ControlInterface.ConnectionState state { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Wrapper class for the objects needed to listen to the serial port while in DATA  mode
    /// </summary>
    public class DataModeListenerParams
    {
        public DataModeListenerParams(SerialPort conn)
        {
            connection = conn;
        }
    
        public SerialPort connection { get; set; }
        public string message { get; set; }
        /// <summary>
        /// This state is the System.Data enum, not ControlInterface.ConnectionState as in
        /// SwitchModeParams.
        /// </summary>
        public System.Data.ConnectionState state { get; set; }
    }

    /// <summary>
    /// Wrapper class for the objects needed to listen to the serial port while in AT  mode
    /// </summary>
    public class ATModeListenerParams
    {
        public ATModeListenerParams(SerialPort conn)
        {
            connection = conn;
            hasError = false;
        }

        public SerialPort connection { get; set; }
        public bool hasError { get; set; }
        public bool message { get; set; }
    }

    /// <summary>
    /// Wrapper class for messages sent out while in normal DATA mode
    /// </summary>
    public class SerialMessage
    {
        public SerialMessage(SerialPort conn, string msg)
        {
            port = conn;
            message = msg;
            success = false;
            // The escape conversion runs once here, so message holds the bytes to send as soon as
            // the object is built.
            insertSpecialChars();
        }

        public bool success { get; set; }
        public SerialPort port { get; set; }
        public String message { get; set; }
        public String textMessage { get; set; }

        /// <summary>
        /// Changes <f0> to special characters before sending to the device, but leaves the text in the actual text box as <f0>
        /// </summary>
        private void insertSpecialChars()
        {
            // textMessage is copied before any escapes are replaced, so it keeps the text exactly
            // as typed.
            textMessage = message;
            // Only indexes that leave room for a closing '>' three characters on are scanned. For
            // example, "a<41>b" sends "aAb" while textMessage keeps "a<41>b".
            for (int i = 0; i < message.Length - 3; i++)
            {
                if (message[i].Equals('<') && message[i + 3].Equals('>'))
                {
                    try
                    {
                        // Two hex digits become one char from 0 to 255. Anything that fails to
                        // parse is left as literal text.
                        char specChar = (char) byte.Parse(message.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber);
                        // Replace swaps every copy of this escape at once and shortens message, so
                        // later indexes refer to the shortened string.
                        message = message.Replace(message.Substring(i, 4), "" + specChar);
                    }
                    catch(Exception)
                    {

                    }
                }
            }
        }
    }

    /// <summary>
    /// Wrapper class for AT replies while in AT mode
    /// </summary>
    public class AtReceiveMessage
    {
        public AtReceiveMessage()
        {
            // The list starts empty so replies can be appended without a null check.
            messages = new LinkedList<string>();
        }

        public LinkedList<string> messages { get; set; }
        public bool isError { get; set; }
    }

    /// <summary>
    /// Wrapper class for AT messages being send while in AT mode
    /// </summary>
    public class AtSendMessage
    {
        public AtSendMessage(SerialPort connection, string message)
        {
            port = connection;
            this.message = message;
            isError = false;
        }

        public bool isError { get; set; }
        public SerialPort port { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Wrapper class for the port information loaded while the loading screen is shown on app opening
    /// </summary>
    class LoadPortInfoContainer
    {
        public BluetoothNameRegistry btRegistry { get; set; }
        public List<BluetoothComInfo> comInfo { get; set; }
        public StringStore stringStore { get; set; }
    }
}
