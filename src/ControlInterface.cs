/*
 * A Windows Forms console for a Bluetooth serial module that it reaches through a COM port. On
 * load, a background worker gathers the Bluetooth name registry, the valid Bluetooth COM ports and
 * the saved-message store, and then fills the device list. Connecting opens the port in data mode,
 * where a reader worker echoes received characters into the message window. bwModeSwitch moves the
 * module between data mode and AT mode, using the "///" escape to enter AT mode and AT*ADDM to
 * leave it. In AT mode every command goes through bwSendAt and a FIFO queue, and the AT reader
 * groups reply lines until OK or ERROR; ProgressChanged then parses each group into indicator
 * images, fields and settings dialogs. Every worker that writes holds a lock on connectedPort, so
 * only one thread writes to the port at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace DT50_Windows_Controller {
    public partial class ControlInterface : Form {
        public ControlInterface() {
            InitializeComponent();
        }

        /// <summary>
        /// Mode of the link: in DataMode the port carries plain serial text, and in ATMode it
        /// carries AT commands and their replies.
        /// </summary>
        public enum ConnectionState {
            Disconnected = 0,
            ATMode = 1,
            DataMode = 2
        };

        /// <summary>
        /// Milliseconds of silence that bwModeSwitch_DoWork sleeps before and after writing the
        /// "///" escape.
        /// </summary>
        private static int ESC_SEQUENCE_TIME = 1000;
        /// <summary>
        /// Changed only at the end of bwModeSwitch_RunWorkerCompleted, so while a switch is running
        /// it still holds the mode from before the switch.
        /// </summary>
        private ConnectionState state = ConnectionState.DataMode;
        /// <summary>
        /// Serial messages that wait while bwSendSerial is busy; the completion handler sends them
        /// one at a time, oldest first.
        /// </summary>
        private LinkedList<SerialMessage> serialMessageBuffer = new LinkedList<SerialMessage>();
        /// <summary>
        /// AT commands that wait while bwSendAt is busy; they are drained oldest first, so commands
        /// reach the port in the order they were queued.
        /// </summary>
        private LinkedList<AtSendMessage> atMessageBuffer = new LinkedList<AtSendMessage>();
        /// <summary>
        /// Set after a sent message is echoed, so the next received text starts on a new line
        /// instead of running on after the SND line.
        /// </summary>
        private bool lastTextWasSend;
        /// <summary>
        /// Filled from the ADRDRP reply and handed to MultidropSetup when the ADWM reply arrives.
        /// </summary>
        private String masterAddressSetting = "";
        /// <summary>
        /// Set by the settings menu and cleared by the AMRS reply handler, so each menu click opens
        /// SerialSettings once.
        /// </summary>
        private bool openSerialSettings;
        /// <summary>
        /// Set by the cable replacement wizard menu and cleared by the ADWM reply handler, so each
        /// click opens MultidropSetup once.
        /// </summary>
        private bool openWirelessMultidrop;
        /// <summary>
        /// The open port for the session; the send and mode-switch workers also use it as the lock
        /// object, so their writes never interleave.
        /// </summary>
        private SerialPort connectedPort;
        /// <summary>
        /// populatePortList adds one combo item per entry, in the same order, so bConnect_Click can
        /// use the combo's SelectedIndex as an index into this list.
        /// </summary>
        private List<BluetoothComInfo> validBluetoothComPorts;
        /// <summary>
        /// This field and stringStore stay null until bwLoadPorts_RunWorkerCompleted assigns them.
        /// </summary>
        private BluetoothNameRegistry btNameRegistry;
        private StringStore stringStore;
        private PleaseWaitForm waitDialog;
        /// <summary>
        /// Parsed from the AGLN reply; it is used to rename the registry entry and to fill the
        /// SerialSettings dialog.
        /// </summary>
        private String blueToothName;
        /// <summary>
        /// True when the AGSM reply reports mode "2", which is the same value sendSerialSettings
        /// writes when security is requested.
        /// </summary>
        private bool btSecurity;
        /// <summary>
        /// The single digit taken from the ADWM reply and passed to MultidropSetup.
        /// </summary>
        private int wirelessMultidropSetting;

        #region "Initialization and Quit Functions"


        /// <summary>
        /// Shows a top-most wait dialog and loads the port data on a worker so the form stays
        /// responsive; bwLoadPorts_RunWorkerCompleted closes the dialog.
        /// </summary>
        private void ControlInterface_Load(object sender, EventArgs e) {
            Console.WriteLine("Connect Starting");
            waitDialog = new PleaseWaitForm();
            waitDialog.TopMost = true;
            waitDialog.Show();
            bwLoadPorts.RunWorkerAsync();
        }



        /// <summary>
        /// Rebuilds the device combo from validBluetoothComPorts. Each port's address and name are
        /// first registered with btNameRegistry, and the item text is the registry name followed by
        /// the address in parentheses. With a null or empty list, Connect and the combo are
        /// disabled; otherwise the first item is selected. Any exception is swallowed, so the list
        /// can be left partly filled.
        /// </summary>
        private void populatePortList() {
            cbComPort.Items.Clear();

            try {
                if (validBluetoothComPorts != null) {
                    foreach (var port in validBluetoothComPorts) {
                        if (port != null) {
                            String name = port.getName();
                            String addr = port.getAddr();
                            btNameRegistry.checkAndAddDevice(addr, name);
                        }
                        // The text comes from the registry rather than from the port, so a name
                        // stored with setDeviceName shows up the next time the list is rebuilt.
                        cbComPort.Items.Add(btNameRegistry.getDeviceName(port.getAddr()) + " (" + port.getAddr() + ")");
                    }

                    if (cbComPort.Items.Count <= 0) {
                        bConnect.Enabled = false;
                        cbComPort.Enabled = false;
                    }
                    else {
                        cbComPort.SelectedIndex = 0;
                    }
                }
                else {
                    bConnect.Enabled = false;
                    cbComPort.Enabled = false;
                }
            }
            catch (Exception) {
            }
        }

        #endregion

        #region "Methods for Serial Commands"



        private void setWindowsBTName(String newName) {
            return;
        }

        /// <summary>
        /// Queues the AT commands that apply the chosen settings: name, serial settings, then the
        /// security mode and an optional PIN. Each one starts bwSendAt if it is idle and is queued
        /// otherwise. Once the first command starts the worker, the rest are queued, so they are
        /// written in this order. Afterwards the registry entry for the connected port takes the
        /// new name.
        /// </summary>
        public void sendSerialSettings(int[] serialSettings, String blueToothName, bool btSecurity, String btPINCode) {
            String command = "AT*AGLN=\"" + blueToothName + "\",1\r";
            AtSendMessage msg = new AtSendMessage(connectedPort, command);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(msg);
            }
            else {
                bwSendAt.RunWorkerAsync(msg);
            }

            // serialSettings must hold at least five values, in the order the AMRS reply parser
            // fills them. For example {9,8,1,0,2} gives "AT*AMRS=9,8,1,0,2,1,1\r".
            command = "AT*AMRS=" + serialSettings[0] + "," + serialSettings[1] + "," + serialSettings[2] + "," + serialSettings[3] + "," + serialSettings[4] + ",1,1\r";
            msg = new AtSendMessage(connectedPort, command);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(msg);
            }
            else {
                bwSendAt.RunWorkerAsync(msg);
            }

            // Security on writes AGSM mode 2, plus the PIN when one is given; security off writes
            // mode 1. The AGSM reply parser reads "2" back as on.
            if (btSecurity) {
                command = "AT*AGSM=2,1\r";
                msg = new AtSendMessage(connectedPort, command);
                if (bwSendAt.IsBusy) {
                    atMessageBuffer.AddLast(msg);
                }
                else {
                    bwSendAt.RunWorkerAsync(msg);
                }
                if (btPINCode != "") {
                    command = "AT*AGFP=\"" + btPINCode + "\",1\r";
                    msg = new AtSendMessage(connectedPort, command);
                    if (bwSendAt.IsBusy) {
                        atMessageBuffer.AddLast(msg);
                    }
                    else {
                        bwSendAt.RunWorkerAsync(msg);
                    }
                }
            }
            else {
                command = "AT*AGSM=1,1\r";
                msg = new AtSendMessage(connectedPort, command);
                if (bwSendAt.IsBusy) {
                    atMessageBuffer.AddLast(msg);
                }
                else {
                    bwSendAt.RunWorkerAsync(msg);
                }
            }

            // Matches the connected port by port name so the dropdown shows the new name after
            // disconnect rebuilds the list.
            foreach (BluetoothComInfo port in validBluetoothComPorts) {
                if (port.getPortName().Equals(connectedPort.PortName)) {
                    btNameRegistry.setDeviceName(port.getAddr(), blueToothName);
                }
            }
        }
        #endregion

        #region "Other Non-Event Methods"

        /// <summary>
        /// Returns the form to its unconnected layout. Cancelling the readers only sets a flag,
        /// which each loop checks between reads; with the 50 ms read timeout set in bConnect_Click
        /// the loops see it soon after. Polling stops before the port closes so no new input reads
        /// are queued.
        /// </summary>
        private void disconnect() {
            //Cleanup before changing window
            if (bwAtModeReader.IsBusy) {
                bwAtModeReader.CancelAsync();
            }
            if (bwDatamodeReader.IsBusy) {
                bwDatamodeReader.CancelAsync();
            }
            tReadInputs.Enabled = false;
            if (connectedPort != null) {
                if (connectedPort.IsOpen) {
                    connectedPort.Close();
                }
            }

            //Setting elements of this window to disconnected state
            bConnect.Text = "Connect";
            cbComPort.Enabled = true;
            gbSerialContainer.Enabled = false;
            bSwitchMode.Enabled = false;
            bConnect.Enabled = true;

            //Settings tabs disabled
            serialCommSettingsToolStripMenuItem.Enabled = false;
            cableReplacementWizardToolStripMenuItem.Enabled = false;

            // Rebuilding the list picks up any names that were changed in the registry during the
            // session.
            populatePortList();
        }

        /// <summary>
        /// Does the same cleanup as disconnect, without touching the controls, because the form is
        /// going away.
        /// </summary>
        private void ControlInterface_FormClosing(object sender, FormClosingEventArgs e) {
            //Cleanup before exiting
            if (bwAtModeReader.IsBusy) {
                bwAtModeReader.CancelAsync();
            }
            if (bwDatamodeReader.IsBusy) {
                bwDatamodeReader.CancelAsync();
            }
            tReadInputs.Enabled = false;
            if (connectedPort != null) {
                if (connectedPort.IsOpen) {
                    connectedPort.Close();
                }
            }
        }

        /// <summary>
        /// Stops both readers and input polling so nothing else uses the port during the switch. It
        /// then starts bwModeSwitch with the current mode and the disconnect flag, disables the
        /// controls until the completion handler enables them again, and greys both input
        /// indicators.
        /// </summary>
        private void switchMode(bool switchToDisconnect) {
            //Need to clean up things, fill in blue and green on inputs, disable button temporarily, etc.
            if (bwDatamodeReader.IsBusy)
                bwDatamodeReader.CancelAsync();

            if (bwAtModeReader.IsBusy)
                bwAtModeReader.CancelAsync();

            tReadInputs.Enabled = false;

            // The worker gets its own copy of the mode in SwitchModeParams, so it can report
            // success or failure without touching the state field from another thread.
            SwitchModeParams param = new SwitchModeParams(connectedPort);
            param.state = state;
            param.pendingDisconnect = switchToDisconnect;
            bwModeSwitch.RunWorkerAsync(param);

            gbIoContainer.Enabled = false;
            gbSerialContainer.Enabled = false;
            bSwitchMode.Enabled = false;
            bConnect.Enabled = false;
            pbInput0.Image = global::DT50_Windows_Controller.Properties.Resources.grey_button;
            pbInput1.Image = global::DT50_Windows_Controller.Properties.Resources.grey_button;
        }

        /// <summary>
        /// Queues eight AT commands in order. Pins 10 and 11 are configured with 2, and pins 12 and
        /// 14 with 0. Pins 12 and 14 are then written to 0, matching unchecked output boxes, and
        /// pins 10 and 11 are read once so the indicators show real values before the first timer
        /// poll.
        /// </summary>
        private void configureIO() {
            String output10 = "AT*AMCIO=10,2\r";
            String output11 = "AT*AMCIO=11,2\r";
            String input12 = "AT*AMCIO=12,0\r";
            String input14 = "AT*AMCIO=14,0\r";
            String initState12 = "AT*AMWIO=12,0\r";
            String initState14 = "AT*AMWIO=14,0\r";
            String rioCmd10 = "AT*AMRIO=10\r";
            String rioCmd11 = "AT*AMRIO=11\r";

            AtSendMessage confOut10 = new AtSendMessage(connectedPort, output10);
            AtSendMessage confOut11 = new AtSendMessage(connectedPort, output11);
            AtSendMessage confIn12 = new AtSendMessage(connectedPort, input12);
            AtSendMessage confIn14 = new AtSendMessage(connectedPort, input14);
            AtSendMessage confState12 = new AtSendMessage(connectedPort, initState12);
            AtSendMessage confState14 = new AtSendMessage(connectedPort, initState14);
            AtSendMessage initRIO10 = new AtSendMessage(connectedPort, rioCmd10);
            AtSendMessage initRIO11 = new AtSendMessage(connectedPort, rioCmd11);


            // Each step starts the worker if it is idle and queues the command otherwise; after
            // the first command starts, the other seven wait in atMessageBuffer in order.
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(confOut10);
            }
            else {
                bwSendAt.RunWorkerAsync(confOut10);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(confOut11);
            }
            else {
                bwSendAt.RunWorkerAsync(confOut11);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(confIn12);
            }
            else {
                bwSendAt.RunWorkerAsync(confIn12);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(confIn14);
            }
            else {
                bwSendAt.RunWorkerAsync(confIn14);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(confState12);
            }
            else {
                bwSendAt.RunWorkerAsync(confState12);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(confState14);
            }
            else {
                bwSendAt.RunWorkerAsync(confState14);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(initRIO10);
            }
            else {
                bwSendAt.RunWorkerAsync(initRIO10);
            }
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(initRIO11);
            }
            else {
                bwSendAt.RunWorkerAsync(initRIO11);
            }
        }

        /// <summary>
        /// Maps a read result to an indicator: pin 10 drives pbInput0 and pin 11 drives pbInput1,
        /// with 0 shown red and 1 shown green. Any other pin number or state leaves the images as
        /// they are.
        /// </summary>
        private void setInputStates(int inputNumber, int state) {
            try {
                switch (inputNumber) {
                    case 10:
                        if (state == 0) {
                            pbInput0.Image = global::DT50_Windows_Controller.Properties.Resources.red_button;
                        }
                        else if (state == 1) {
                            pbInput0.Image = global::DT50_Windows_Controller.Properties.Resources.green_button;
                        }
                        break;
                    case 11:
                        if (state == 0) {
                            pbInput1.Image = global::DT50_Windows_Controller.Properties.Resources.red_button;
                        }
                        else if (state == 1) {
                            pbInput1.Image = global::DT50_Windows_Controller.Properties.Resources.green_button;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e) {
                MessageBox.Show("Error: \n" + e.Message);
            }
        }
        #endregion

        #region "Event Handlers"

        /// <summary>
        /// Queries the name, the security mode and the serial settings in that order. The AMRS
        /// reply opens the dialog using blueToothName and btSecurity as they stand at that moment,
        /// which is why those two queries are queued first.
        /// </summary>
        private void serialCommSettingsToolStripMenuItem_Click(object sender, EventArgs e) {
            String queryNameCmd = "AT*AGLN?\r";
            AtSendMessage queryName = new AtSendMessage(connectedPort, queryNameCmd);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(queryName);
            }
            else {
                bwSendAt.RunWorkerAsync(queryName);
            }

            String queryBtSecurityCmd = "AT*AGSM?\r";
            AtSendMessage queryBtSecurity = new AtSendMessage(connectedPort, queryBtSecurityCmd);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(queryBtSecurity);
            }
            else {
                bwSendAt.RunWorkerAsync(queryBtSecurity);
            }

            String queryCmd = "AT*AMRS?\r";
            AtSendMessage query = new AtSendMessage(connectedPort, queryCmd);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(query);
            }
            else {
                bwSendAt.RunWorkerAsync(query);
            }
            // Only the AMRS reply handler looks at this flag.
            openSerialSettings = true;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            About about = new About();
            about.ShowDialog();
        }

        /// <summary>
        /// A click while a switch is still running is ignored, so bwModeSwitch is never started
        /// twice.
        /// </summary>
        private void bSwitchMode_Click(object sender, EventArgs e) {
            if (!bwModeSwitch.IsBusy) {
                switchMode(false);
            }
        }

        /// <summary>
        /// The button text also serves as the connection flag. "Connect" opens the selected port.
        /// Any other text means connected: from AT mode the module is first returned to data mode
        /// with a pending disconnect, and from data mode the port is closed at once.
        /// </summary>
        private void bConnect_Click(object sender, EventArgs e) {
            if (bConnect.Text == "Connect") {
                if (cbComPort.SelectedIndex >= 0) {
                    // The 50 ms read timeout lets the reader loops recheck cancellation often. A
                    // write that cannot finish within 50 ms throws, and the worker reports that as
                    // a failure.
                    connectedPort = new SerialPort(validBluetoothComPorts[cbComPort.SelectedIndex].getPortName());
                    connectedPort.ReadTimeout = 50;
                    connectedPort.WriteTimeout = 50;
                    try {
                        // A failed Open is only logged; the IsOpen check below decides between the
                        // connected layout and the error box.
                        connectedPort.Open();
                    }
                    catch (Exception exceptionInfo) {
                        Console.WriteLine("Connection Error:\n" + exceptionInfo.ToString());
                    }

                    if (connectedPort.IsOpen) {
                        bConnect.Text = "Disconnect";
                        cbComPort.Enabled = false;
                        gbSerialContainer.Enabled = true;
                        bSwitchMode.Enabled = true;

                        //Set up and start data reading thread
                        DataModeListenerParams param = new DataModeListenerParams(connectedPort);
                        // A new connection starts in data mode, so only the data-mode reader runs
                        // and the AT reader stays idle.
                        bwDatamodeReader.RunWorkerAsync(param);
                    }
                    else {
                        String message = "Ensure no other applications are using the COM port and the device you are connecting to is powered on and in range.";
                        String caption = "Unable to connect to " + cbComPort.Items[cbComPort.SelectedIndex].ToString();
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else {
                if (state == ConnectionState.ATMode) {
                    switchMode(true);
                }
                else {
                    disconnect();
                }
            }
        }

        private void bClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Sends the textbox text with the chosen terminator: CR adds "\r", CR + LF adds "\r\n",
        /// and None adds nothing. For example, "hello" with CR + LF is written as "hello\r\n". The
        /// message goes straight to the worker if it is idle and is queued otherwise, and the
        /// textbox is cleared either way.
        /// </summary>
        private void bSendSerial_Click(object sender, EventArgs e) {
            SerialMessage sendMsg = new SerialMessage(connectedPort, tbSendSerial.Text);
            if (rbCarriageReturn.Checked) {
                sendMsg.message += "\r";
            }
            else if (rbCRLineFeed.Checked) {
                sendMsg.message += "\r\n";
            }

            if (!bwSendSerial.IsBusy) {
                bwSendSerial.RunWorkerAsync(sendMsg);
            }
            else {
                serialMessageBuffer.AddLast(sendMsg);
            }
            tbSendSerial.Text = "";
        }

        /// <summary>
        /// Output 0 drives pin 12, writing 1 when checked and 0 when unchecked, through the same AT
        /// queue as every other command.
        /// </summary>
        private void cbOutput0_CheckedChanged(object sender, EventArgs e) {
            String cmd;
            if (cbOutput0.Checked) {
                cmd = "AT*AMWIO=12,1\r";
            }
            else {
                cmd = "AT*AMWIO=12,0\r";
            }
            AtSendMessage message = new AtSendMessage(connectedPort, cmd);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(message);
            }
            else {
                bwSendAt.RunWorkerAsync(message);
            }
        }

        /// <summary>
        /// Output 1 drives pin 14 in the same way that Output 0 drives pin 12.
        /// </summary>
        private void cbOutput1_CheckedChanged(object sender, EventArgs e) {
            String cmd;
            if (cbOutput1.Checked) {
                cmd = "AT*AMWIO=14,1\r";
            }
            else {
                cmd = "AT*AMWIO=14,0\r";
            }
            AtSendMessage message = new AtSendMessage(connectedPort, cmd);
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(message);
            }
            else {
                bwSendAt.RunWorkerAsync(message);
            }
        }

        /// <summary>
        /// Every 500 ms, queues reads of pins 10 and 11. The replies come back through
        /// bwAtModeReader_ProgressChanged, which updates the indicators with setInputStates.
        /// </summary>
        private void tReadInputs_Tick(object sender, EventArgs e) {
            try {
                String readIn1 = "AT*AMRIO=10\r";
                String readIn2 = "AT*AMRIO=11\r";
                AtSendMessage msg1 = new AtSendMessage(connectedPort, readIn1);
                AtSendMessage msg2 = new AtSendMessage(connectedPort, readIn2);
                if (bwSendAt.IsBusy) {
                    atMessageBuffer.AddLast(msg1);
                }
                else {
                    bwSendAt.RunWorkerAsync(msg1);
                }
                if (bwSendAt.IsBusy) {
                    atMessageBuffer.AddLast(msg2);
                }
                else {
                    bwSendAt.RunWorkerAsync(msg2);
                }
            }
            catch (Exception exceptionInfo) {
                MessageBox.Show("Error in timer: \n" + exceptionInfo.Message);
            }
        }

        /// <summary>
        /// Enter in the textbox does the same as the Send button, using the same terminator choice
        /// and the same queue.
        /// </summary>
        private void tbSendSerial_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                SerialMessage sendMsg = new SerialMessage(connectedPort, tbSendSerial.Text);
                if (rbCarriageReturn.Checked) {
                    sendMsg.message += "\r";
                }
                else if (rbCRLineFeed.Checked) {
                    sendMsg.message += "\r\n";
                }

                if (!bwSendSerial.IsBusy) {
                    bwSendSerial.RunWorkerAsync(sendMsg);
                }
                else {
                    serialMessageBuffer.AddLast(sendMsg);
                }
                tbSendSerial.Text = "";
            }
        }
        

        #endregion

        #region "Background Workers"

        /// <summary>
        /// Runs on the UI thread after each mode switch. It either finishes a pending disconnect,
        /// or enables the controls and starts the reader for the new mode, and then records the new
        /// mode and relabels the switch button.
        /// </summary>
        private void bwModeSwitch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SwitchModeParams result = e.Result as SwitchModeParams;

            if (result.pendingDisconnect) {
                // This checks the field, which still holds the mode from before this switch. From
                // AT mode, the first pass sent AT*ADDM; the field becomes DataMode below, and the
                // worker is rerun with the same params. That second pass writes nothing, and its
                // completion reaches disconnect. A BackgroundWorker is no longer busy inside its
                // own completion handler, so restarting it here is allowed.
                if (state == ConnectionState.DataMode) {
                    disconnect();
                }
                else {
                    bwModeSwitch.RunWorkerAsync(result);
                }
            }
            else {
                // An unchanged state means the escape or AT*ADDM write failed in the worker, so the
                // error label is shown instead of a message box.
                if (state == result.state) { // Mode Change didn't work for some reason
                    Console.WriteLine("Error on Mode Change: No State Change");
                    lComPortWriteError.Visible = true;
                }

                /*** Update the readout windows to indicate the changed state ***/
                if (result.state == ConnectionState.ATMode) {
                    bConnect.Enabled = true;
                    bSwitchMode.Enabled = true;
                    gbIoContainer.Enabled = true;

                    //Enable Setting Tabs
                    serialCommSettingsToolStripMenuItem.Enabled = true;
                    cableReplacementWizardToolStripMenuItem.Enabled = true;

                    //Start AT Mode Worker
                    ATModeListenerParams param = new ATModeListenerParams(connectedPort);
                    try {
                        bwAtModeReader.RunWorkerAsync(param);
                    }
                    catch (Exception exceptionInfo) {
                        MessageBox.Show(exceptionInfo.Message);
                    }

                    //Reenable I/O timer for polling
                    tReadInputs.Enabled = true;

                    //Initialize I/O
                    configureIO();
                }
                else if (result.state == ConnectionState.DataMode) {
                    bConnect.Enabled = true;
                    bSwitchMode.Enabled = true;
                    gbSerialContainer.Enabled = true;

                    //Disable Setting Tabs
                    serialCommSettingsToolStripMenuItem.Enabled = false;
                    cableReplacementWizardToolStripMenuItem.Enabled = false;

                    //Start Data Mode Worker
                    DataModeListenerParams param = new DataModeListenerParams(connectedPort);
                    try {
                        bwDatamodeReader.RunWorkerAsync(param);
                    }
                    catch (Exception exceptionInfo) {
                        MessageBox.Show(exceptionInfo.Message);
                    }
                }
            }

            // The mode is recorded only here, after both branches, so the pending-disconnect check
            // above always sees the mode from before this switch.
            state = result.state;

            // The button is labelled with the mode a click would switch to.
            switch (state) {
                case ConnectionState.DataMode:
                    bSwitchMode.Text = "I/O Mode";
                    break;
                case ConnectionState.ATMode:
                    bSwitchMode.Text = "Serial Mode";
                    break;
            }
        }

        /// <summary>
        /// On success, the sent text is echoed in light green. On failure, message holds the
        /// exception text set in bwSendSerial_DoWork, and it is shown in red.
        /// </summary>
        private void bwSendSerial_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            SerialMessage result = e.Result as SerialMessage;
            if (result.success) {
                result.message = result.message.Replace("\r", "<0D>");
                result.message = result.message.Replace("\n", "<0A>");
                lMessageWindow.AppendText("\nSND>> " + result.textMessage, Color.LightGreen);
                lastTextWasSend = true;
            }
            else {
                lMessageWindow.AppendText("\nUnable to send Message:\n\t" + result.message, Color.Red);
            }
            // Only one queued message starts per completion, so at most one serial write is in
            // flight and queued messages go out in order.
            if (serialMessageBuffer.Count > 0) {
                bwSendSerial.RunWorkerAsync(serialMessageBuffer.First.Value);
                serialMessageBuffer.RemoveFirst();
            }
        }

        /// <summary>
        /// Appends each piece the data reader reports; a newline is added first when the last
        /// output was a sent echo.
        /// </summary>
        private void bwDatamodeReader_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            String message = e.UserState as String;

            if (lastTextWasSend) {
                lMessageWindow.AppendText("\n");
            }
            lMessageWindow.AppendText(message);
            lastTextWasSend = false;
        }

        /// <summary>
        /// Parses one reply group from the AT reader. The first line decides the kind of reply, and
        /// for most kinds the value is read from the second line. Error groups are shown in a
        /// message box instead.
        /// </summary>
        private void bwAtModeReader_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            AtReceiveMessage message = e.UserState as AtReceiveMessage;
            if (!message.isError) {
                String newLine = message.messages.First.Value;

                if (newLine.Contains("AMCIO")) {
                    // Pin number is the text between '=' and ','. For "AT*AMCIO=10,2", '=' is at 8
                    // and ',' at 11, so length is 2 and Substring(9, 2) is "10". The state is the
                    // single character after the comma, which is 2.
                    int length = newLine.IndexOf(',') - newLine.IndexOf('=') - 1;
                    int ioNum = int.Parse(newLine.Substring(newLine.IndexOf('=') + 1, length));
                    int state = int.Parse(newLine.Substring(newLine.IndexOf(',') + 1, 1));
                    Console.WriteLine("IO Configured: " + ioNum + " as " + state);
                }
                else if (newLine.Contains("AMWIO")) {
                    int length = newLine.IndexOf(',') - newLine.IndexOf('=') - 1;
                    int ioNum = int.Parse(newLine.Substring(newLine.IndexOf('=') + 1, length));
                    int state = int.Parse(newLine.Substring(newLine.IndexOf(',') + 1, 1));
                    Console.WriteLine("IO Written: " + ioNum + " set to " + state);
                }
                else if (newLine.Contains("AMRIO")) {
                    // Here the pin number runs from after '=' to the end of the line. int.Parse
                    // accepts trailing white space, so a line that still ends in '\r' parses as
                    // well.
                    int length = newLine.Length - newLine.IndexOf('=') - 1;
                    int ioNum = int.Parse(newLine.Substring(newLine.IndexOf('=') + 1, length));

                    // The state is the one character right after the first ':' of the second line;
                    // for example, "x:1" gives 1, which shows a green indicator.
                    String stateMessage = message.messages.First.Next.Value;
                    int state = int.Parse(stateMessage.Substring(stateMessage.IndexOf(':') + 1, 1));

                    try {
                        setInputStates(ioNum, state);
                    }
                    catch (Exception exceptionInfo) {
                        MessageBox.Show("Error: \n" + exceptionInfo.Message);
                    }
                }
                else if (newLine.Contains("AGLN") && message.messages.Count > 1) {
                    String btName = message.messages.First.Next.Value;
                    int colonIndex = btName.IndexOf(':');
                    // Skips the ':' and the character after it, and drops the last two characters.
                    // For X:"Dev" followed by '\r' (8 characters), the colon is at 1, so the name
                    // starts at 3 with length 8 - 2 - 3 = 3, which is "Dev".
                    blueToothName = btName.Substring(colonIndex + 2, btName.Length - 2 - (colonIndex + 2));
                }
                else if (newLine.Contains("AGSM") && message.messages.Count > 1) {
                    String security = message.messages.First.Next.Value;
                    int colonIndex = security.IndexOf(':');
                    // Only the single character after ':' is compared, so any mode other than "2"
                    // counts as security off.
                    btSecurity = security.Substring(colonIndex + 1, 1).Equals("2");
                }
                else if (newLine.Contains("AMRS") && message.messages.Count > 1) {
                    // Five integers separated by commas follow the ':', and the last one stops one
                    // character before the end of the line. For "X:9,8,1,0,2\r" the comma before
                    // the last field is at 9, so the last field is Substring(10, 12 - 1 - 10),
                    // which is "2".
                    String config = message.messages.First.Next.Value;
                    int colonIndex = config.IndexOf(':');
                    int comma1 = config.IndexOf(',', colonIndex + 1);
                    int comma2 = config.IndexOf(',', comma1 + 1);
                    int comma3 = config.IndexOf(',', comma2 + 1);
                    int comma4 = config.IndexOf(',', comma3 + 1);

                    int[] serialSettings = new int[5];
                    serialSettings[0] = int.Parse(config.Substring(colonIndex + 1, comma1 - (colonIndex + 1)));
                    serialSettings[1] = int.Parse(config.Substring(comma1 + 1, comma2 - (comma1 + 1)));
                    serialSettings[2] = int.Parse(config.Substring(comma2 + 1, comma3 - (comma2 + 1)));
                    serialSettings[3] = int.Parse(config.Substring(comma3 + 1, comma4 - (comma3 + 1)));
                    serialSettings[4] = int.Parse(config.Substring(comma4 + 1, config.Length - 1 - (comma4 + 1)));

                    // Stores the name from the AGLN reply parsed earlier, so the dropdown shows
                    // the module's current name after the list is rebuilt.
                    foreach (BluetoothComInfo port in validBluetoothComPorts) {
                        if (port.getPortName().Equals(connectedPort.PortName)) {
                            btNameRegistry.setDeviceName(port.getAddr(), blueToothName);
                        }
                    }

                    // The flag is cleared before the modal dialog opens, so a later AMRS reply
                    // does not open a second copy.
                    if (openSerialSettings) {
                        openSerialSettings = false;
                        SerialSettings settings = new SerialSettings(this, serialSettings, blueToothName, btSecurity);
                        settings.ShowDialog();
                    }
                }
                else if (newLine.Contains("ADRDRP")) {
                    // The result is kept for MultidropSetup; the wizard menu queues this query
                    // ahead of ADWM, so the address is set before that dialog opens.
                    String address = message.messages.First.Next.Value;
                    int colonIndex = address.IndexOf(':');
                    int commaIndex = address.IndexOf(',', colonIndex + 1);
                    // The address is the text between ':' and the first comma after it, which is
                    // commaIndex - colonIndex - 1 characters.
                    masterAddressSetting = address.Substring(colonIndex + 1, commaIndex - 1 - colonIndex);
                }
                else if (newLine.Contains("ADWM") && message.messages.Count > 1) {
                    // A single digit after ':' becomes the multidrop setting, and MultidropSetup
                    // opens once per wizard click with it and the stored master address.
                    String multidrop = message.messages.First.Next.Value;
                    int colonIndex = multidrop.IndexOf(':');
                    wirelessMultidropSetting = int.Parse(multidrop.Substring(colonIndex + 1, 1));
                    if (openWirelessMultidrop) {
                        openWirelessMultidrop = false;
                        MultidropSetup setup = new MultidropSetup(this, wirelessMultidropSetting, masterAddressSetting);
                        setup.ShowDialog();
                    }
                }
            }
            else {
                // Joins every line collected before ERROR, one per line, so the box shows the
                // module's whole reply.
                String errorText = "";
                foreach (String error in message.messages) {
                    errorText += error + '\n';
                }
                MessageBox.Show("Got Error From Module: \n" + errorText);
            }
        }

        /// <summary>
        /// This reports only whether the write succeeded; the module's reply arrives separately
        /// through the AT reader. Afterwards it starts the next queued command, which keeps one
        /// write in flight and the queue in order.
        /// </summary>
        private void bwSendAt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            AtSendMessage result = e.Result as AtSendMessage;
            if (result.isError) {
                MessageBox.Show("Error Sending Command: \n" + result.message);
            }
            if (atMessageBuffer.Count > 0) {
                bwSendAt.RunWorkerAsync(atMessageBuffer.First.Value);
                atMessageBuffer.RemoveFirst();
            }
        }


        private void bwModeSwitch_DoWork(object sender, DoWorkEventArgs e) {
            SwitchModeParams result = e.Argument as SwitchModeParams;

            // From AT mode, AT*ADDM returns the module to data mode. With a pending disconnect
            // from DataMode nothing is written and the state is only marked DataMode. The
            // one-second sleep inside the lock keeps other writes off the port while the module
            // changes over. If the write fails the state stays ATMode, which the completion
            // handler reports as a failed switch; a pending disconnect goes on to DataMode anyway,
            // since the port is closed next.
            if (result.state == ConnectionState.ATMode || result.pendingDisconnect) {
                try {
                    if (result.state == ConnectionState.ATMode) {
                        lock (connectedPort) {
                            result.connection.Write("AT*ADDM\r");
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                    result.state = ConnectionState.DataMode;
                }
                catch (Exception exceptionInfo) {
                    Console.WriteLine("Write Error " + exceptionInfo.ToString());
                    if (result.pendingDisconnect) {
                        result.state = ConnectionState.DataMode;
                    }
                }
            }
            else if (result.state == ConnectionState.DataMode && !result.pendingDisconnect) {
                // Sleep, "///", sleep, all inside the lock, so no other write can break the silent
                // guard periods on either side of the escape. If the write times out or fails the
                // state stays DataMode, which the completion handler reports as a failed switch.
                try {
                    lock (connectedPort) {
                        System.Threading.Thread.Sleep(ESC_SEQUENCE_TIME);
                        result.connection.Write("///");
                        System.Threading.Thread.Sleep(ESC_SEQUENCE_TIME);
                    }
                    result.state = ConnectionState.ATMode;
                }
                catch (Exception exceptionInfo) {
                    Console.WriteLine("Write Timeout " + exceptionInfo.ToString());
                }
            }
            // The same params object goes back to the completion handler, which compares its state
            // with the field to tell whether the switch took.
            e.Result = result;
        }

        /// <summary>
        /// Writes under the port lock. On any exception, success is false and message is replaced
        /// with the exception text for the completion handler to show.
        /// </summary>
        private void bwSendSerial_DoWork(object sender, DoWorkEventArgs e) {

            SerialMessage result = e.Argument as SerialMessage;
            try {
                lock (connectedPort) {
                    result.port.Write(result.message);
                }
                result.success = true;
            }
            catch (Exception exceptionInfo) {
                result.success = false;
                result.message = exceptionInfo.Message;
            }

            e.Result = result;
        }

        /// <summary>
        /// Runs until cancelled. Stale input is discarded first so that leftover AT replies are not
        /// shown as data. Each character is reported on its own: printable ASCII from 32 to 126 and
        /// tab pass through, and any other character becomes two hex digits in angle brackets.
        /// Timeouts and IO errors are swallowed so the loop goes back to its cancellation check.
        /// </summary>
        private void bwDatamodeReader_DoWork(object sender, DoWorkEventArgs e) {

            DataModeListenerParams param = e.Argument as DataModeListenerParams;

            param.connection.DiscardInBuffer();
            while (!bwDatamodeReader.CancellationPending) {
                try {
                    char inChar = (char)param.connection.ReadChar();
                    string inMessage;
                    if (inChar < 32 || inChar > 126) {
                        if (inChar != 9) {
                            // For example, '\r' becomes "<0D>", and '\n' becomes "<0A>" followed
                            // by a real newline, so received lines still break in the window.
                            inMessage = "<" + Convert.ToByte(inChar).ToString("X2") + ">";
                            if (inChar == '\n') {
                                inMessage += '\n';
                            }
                        }
                        else {
                            inMessage = "" + inChar;
                        }
                    }
                    else {
                        inMessage = "" + inChar;
                    }
                    // ReportProgress delivers the text to bwDatamodeReader_ProgressChanged on the
                    // UI thread; the percentage is unused.
                    bwDatamodeReader.ReportProgress(0, inMessage);
                }
                catch (TimeoutException) {
                }
                catch (System.IO.IOException) {

                }
            }
        }

        private void bwAtModeReader_DoWork(object sender, DoWorkEventArgs e) {
            ATModeListenerParams param = e.Argument as ATModeListenerParams;
            SerialPort port = param.connection;
            // Lines are collected until a line that is OK or ERROR. That line is not stored, and
            // the group is reported as one reply and a new one started. A data line that only
            // contains those words, such as a device name, stays in the group.
            AtReceiveMessage message = new AtReceiveMessage();
            while (!bwAtModeReader.CancellationPending) {
                try {
                    string line = port.ReadLine();
                    // Trim lets a status line that ends in '\r' or spaces still match exactly.
                    if (line.Trim().Equals("OK")) {
                        message.isError = false;
                        bwAtModeReader.ReportProgress(0, message);
                        message = new AtReceiveMessage();
                    }
                    else if (line.Trim().Equals("ERROR")) {
                        message.isError = true;
                        bwAtModeReader.ReportProgress(0, message);
                        message = new AtReceiveMessage();
                    }
                    else {
                        message.messages.AddLast(line);
                    }
                }
                catch (TimeoutException) {
                }
                catch (System.IO.IOException) {

                }
            }

            e.Result = param;
        }


        /// <summary>
        /// Writes one AT command under the port lock and does not wait for a reply. On failure,
        /// isError is set and message is replaced with the exception text.
        /// </summary>
        private void bwSendAt_DoWork(object sender, DoWorkEventArgs e) {
            AtSendMessage result = e.Argument as AtSendMessage;
            try {
                lock (connectedPort) {
                    result.port.Write(result.message);
                }
            }
            catch (Exception exceptionInfo) {
                result.isError = true;
                result.message = exceptionInfo.Message;
            }

            e.Result = result;
        }
        #endregion
        private void button3_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Only non-empty text is added to the string store; the user is told either way.
        /// </summary>
        private void bSaveString_Click(object sender, EventArgs e) {
            if (tbSendSerial.Text != "") {
                stringStore.addString(tbSendSerial.Text);
                MessageBox.Show("Message saved.", "Success");
            }
            else {
                MessageBox.Show("There is no message to save. Enter a message in the textbox", "Error Saving Message");
            }
        }

        /// <summary>
        /// Public so that other forms can change the send textbox; like overwriteTextBox, it
        /// changes only the text and sends nothing.
        /// </summary>
        public void appendToTextbox(String toAppend) {
            tbSendSerial.Text += toAppend;
        }

        public void overwriteTextBox(String toOverwrite) {
            tbSendSerial.Text = toOverwrite;
        }

        /// <summary>
        /// Removes a saved message from the same store that bLoadString_Click passes to LoadString.
        /// </summary>
        public void deleteString(String toDelete) {
            stringStore.deleteString(toDelete);
        }

        #region "Other Wireless Multidrop Methods"


        /// <summary>
        /// Queues three commands in order. The success box appears as soon as they are queued,
        /// before they are written; a write failure shows up later from
        /// bwSendAt_RunWorkerCompleted.
        /// </summary>
        public void setMaster(int multidropSettings) {
            String commandWirelessMaster = "AT*AGMSP=0,1\r";
            // The argument becomes the first ADWM value; for example, 1 gives "AT*ADWM=1,0,1\r".
            String commandMultidropSetting = "AT*ADWM=" + multidropSettings + ",0,1\r";
            String commandSetMasterAddress = "AT*ADDCP=255,1\r";
            AtSendMessage message1 = new AtSendMessage(connectedPort, commandWirelessMaster);
            if (!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message1);
            }
            else {
                atMessageBuffer.AddLast(message1);
            }
            AtSendMessage message2 = new AtSendMessage(connectedPort, commandMultidropSetting);
            if (!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message2);
            }
            else {
                atMessageBuffer.AddLast(message2);
            }
            AtSendMessage message3 = new AtSendMessage(connectedPort, commandSetMasterAddress);
            if (!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message3);
            }
            else {
                atMessageBuffer.AddLast(message3);
            }
            MessageBox.Show("DT50 set as Master Device. You will have to restart the DT50 for the changes to take effect.", "Success");
        }

        /// <summary>
        /// Queues five commands in order and then reports success, the same way setMaster does.
        /// masterAddress is placed in the ADWDRP command as it stands, with no checking or quoting.
        /// </summary>
        public void setSlave(String masterAddress) {
            String commandWirelessSlave = "AT*ADDCP=0,1\r";
            String commandNonRoaming = "AT*ADNRP=1,1\r";
            String commandMultidropSetting = "AT*ADWM=0,0,1\r";
            String commandWirelessDefaultRemoteParam = "AT*AGMSP=1,1\r";
            // For a master address A, this builds "AT*ADWDRP=0,A,2,0,\"\",1\r".
            String commandSetRemoteAddress = "AT*ADWDRP=0,"+masterAddress+",2,0,\"\",1\r";

            AtSendMessage message1 = new AtSendMessage(connectedPort, commandWirelessSlave);
            if(!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message1);
            } else {
                atMessageBuffer.AddLast(message1);
            }
            AtSendMessage message2 = new AtSendMessage(connectedPort, commandNonRoaming);
            if(!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message2);
            } else {
                atMessageBuffer.AddLast(message2);
            }
            AtSendMessage message3 = new AtSendMessage(connectedPort, commandMultidropSetting);
            if(!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message3);
            } else {
                atMessageBuffer.AddLast(message3);
            }
            AtSendMessage message4 = new AtSendMessage(connectedPort, commandWirelessDefaultRemoteParam);
            if(!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message4);
            } else {
                atMessageBuffer.AddLast(message4);
            }
            AtSendMessage message5 = new AtSendMessage(connectedPort, commandSetRemoteAddress);
            if(!bwSendAt.IsBusy) {
                bwSendAt.RunWorkerAsync(message5);
            } else {
                atMessageBuffer.AddLast(message5);
            }
            MessageBox.Show("DT50 Set as Slave device. You will have to restart the DT50 for the changes to take effect.", "Success");
        }

        #endregion

        /// <summary>
        /// Opens LoadString with the saved messages and this form.
        /// </summary>
        private void bLoadString_Click(object sender, EventArgs e) {
            LoadString load = new LoadString(stringStore.getStrings(), this);
            load.ShowDialog();
        }

        /// <summary>
        /// Opens SpecialChar with this form as its owner.
        /// </summary>
        private void bSpecChar_Click(object sender, EventArgs e) {
            SpecialChar spec = new SpecialChar(this);
            spec.ShowDialog();
        }

        /// <summary>
        /// Loads the registry, the valid Bluetooth ports and the string store off the UI thread,
        /// and returns them together in one container.
        /// </summary>
        private void bwLoadPorts_DoWork(object sender, DoWorkEventArgs e) {
            LoadPortInfoContainer container = new LoadPortInfoContainer();
            container.btRegistry = BluetoothNameRegistry.getRegistry();
            container.comInfo = BluetoothComInfo.getAllValidPorts();
            container.stringStore = StringStore.getStringStore();
            e.Result = container;
        }

        /// <summary>
        /// The fields are set before populatePortList because it reads validBluetoothComPorts and
        /// btNameRegistry; the wait dialog is closed only after the list is filled.
        /// </summary>
        private void bwLoadPorts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            LoadPortInfoContainer result = e.Result as LoadPortInfoContainer;
            this.btNameRegistry = result.btRegistry;
            this.validBluetoothComPorts = result.comInfo;
            this.stringStore = result.stringStore;
            this.populatePortList();
            if (waitDialog != null) {
                waitDialog.Close();
                waitDialog = null;
            }
        }

        /// <summary>
        /// Queries the remote address first and the multidrop mode second, so masterAddressSetting
        /// is already parsed when the ADWM reply opens MultidropSetup.
        /// </summary>
        private void cableReplacementWizardToolStripMenuItem_Click(object sender, EventArgs e) {
            AtSendMessage query = new AtSendMessage(connectedPort, "AT*ADRDRP=0\r");
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(query);
            }
            else {
                bwSendAt.RunWorkerAsync(query);
            }

            AtSendMessage query2 = new AtSendMessage(connectedPort, "AT*ADWM?\r");
            if (bwSendAt.IsBusy) {
                atMessageBuffer.AddLast(query2);
            }
            else {
                bwSendAt.RunWorkerAsync(query2);
            }
            openWirelessMultidrop = true;
        }

        /// <summary>
        /// Looks in the application folder for a file whose name contains "DT50_ConnectionGuide"
        /// and opens it with the shell. If several files match, the last one listed wins; any
        /// failure shows the help error box.
        /// </summary>
        private void gettingConnectedToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Application.StartupPath);
                String file = "";
                System.IO.FileInfo[] files = dir.GetFiles();

                foreach (System.IO.FileInfo singleFile in files) {
                    if (singleFile.Name.Contains("DT50_ConnectionGuide")) {
                        file = singleFile.FullName;
                    }
                }

                System.Diagnostics.Process.Start(file);
            }
            catch (Exception) {
                MessageBox.Show("Unable to open help file. If you need assistance with your DT50, you can visit our website for free technical support.", "Error");
            }
        }
    }
}
