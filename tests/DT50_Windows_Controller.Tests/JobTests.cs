/*
 * Each test drives one job of the real console window through Ui.Run on the shared UI thread,
 * mostly against a Module process whose port appears in the port listing and whose log records
 * what reaches it. The constructor resets the scratch folders, so a Module has to be created
 * before Ui.Run for its port to be found when the window loads its ports. Checks read private
 * fields by reflection, wait on worker results with Scratch.WaitFor, and compare the module's log
 * (Lines, Data, Answered) and the message boxes Ui recorded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DT50_Windows_Controller.Tests
{
    /// <summary>
    /// One test a job of the console, driving the real window against the gateway module stand-in
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Input compares pixel (1,1) of an indicator with these exactly, so they must equal the
        /// drawn colours. RED is what an input reading 0 is expected to show, and GREEN an input
        /// that follows a set output.
        /// </summary>
        static readonly Color RED = Color.FromArgb(220, 0, 0), GREEN = Color.FromArgb(0, 200, 0);

        public JobTests()
        {
            // xUnit builds a new instance for each test, so each one starts with its own config
            // folder and an empty port listing. The Mono registry folder is set only once, in
            // Scratch's static constructor, and so is shared by all tests.
            Scratch.Reset();
        }

        [Fact]
        public void StartListsThePairedModuleByNameAndAddress()
        {
            // The first window is opened with an empty listing: the wait dialog shows topmost
            // while ports load, no port is listed and Connect stays disabled.
            Ui.Run(ui =>
            {
                Assert.True(ui.SawWaitDialog);
                Assert.Empty(ui.Get<ComboBox>("cbComPort").Items);
                Assert.False(ui.Get<Button>("bConnect").Enabled);
            });
            // A second window is opened once the module is running, so the ports are loaded again
            // and now include it.
            using (new Module("Alpha", "0080E1000011"))
            {
                Ui.Run(ui =>
                {
                    // The entry shows the module's name and then its address, 0080E1000011, split
                    // into colon-separated pairs: "Alpha (00:80:E1:00:00:11)".
                    Assert.Equal(new object[] { "Alpha (00:80:E1:00:00:11)" }, ui.Get<ComboBox>("cbComPort").Items.Cast<object>());
                    Assert.True(ui.Get<Button>("bConnect").Enabled);
                });
            }
        }

        [Fact]
        public void ConnectAndDisconnectInBothModes()
        {
            using (Module module = new Module("Bravo", "0080E1000012"))
            {
                Ui.Run(ui =>
                {
                    // Connect clicks the button and waits until its text reads "Disconnect",
                    // because the port opens off the UI thread.
                    ui.Connect();
                    Assert.True(ui.Get<GroupBox>("gbSerialContainer").Enabled);
                    Assert.True(ui.Get<System.IO.Ports.SerialPort>("connectedPort").IsOpen);
                    // In data mode the disconnect is checked right after the click, so it is
                    // expected to finish within the click.
                    ui.Click("bConnect");
                    Assert.Equal("Connect", ui.Get<Button>("bConnect").Text);
                    Assert.False(ui.Get<System.IO.Ports.SerialPort>("connectedPort").IsOpen);
                    // The data-mode reader has to finish before the port is opened again by the
                    // next Connect.
                    Scratch.WaitFor(() => !ui.Get<System.ComponentModel.BackgroundWorker>("bwDatamodeReader").IsBusy, "the reader to stop");

                    ui.Connect();
                    // After the switch to AT mode the button offers "Serial Mode". SwitchMode
                    // waits for that text and for the button to be enabled again.
                    ui.SwitchMode("Serial Mode");
                    ui.Click("bConnect");
                    // The disconnect from AT mode is awaited. The module is then expected to have
                    // answered AT*ADDM.
                    Scratch.WaitFor(() => ui.Get<Button>("bConnect").Text == "Connect", "the disconnect");
                    Assert.True(module.Answered("AT*ADDM"));
                    Assert.False(ui.Get<System.IO.Ports.SerialPort>("connectedPort").IsOpen);
                });
            }
        }

        [Fact]
        public void APortThatWillNotOpenIsReported()
        {
            // The listing's only port points at a device path that does not exist, so the open
            // fails. The address 0080E1000019 is taken from the end of the PNP ID. With no saved
            // name, the address also stands in the name's place in the caption.
            File.WriteAllText(Scratch.Listing, "Serial over Bluetooth\t/dev/dt50-missing\tBTHENUM\\{00001101}_LOCALMFG&0002\\7&0&0080E1000019_C00000000\n");
            Ui.Run(ui =>
            {
                // The Connect helper would wait forever here. The box is modal, so the click
                // returns only after Ui's timer has recorded and closed it, and Boxes can be
                // checked at once.
                ui.Click("bConnect");
                Assert.Equal(new[] { "Unable to connect to 00:80:E1:00:00:19 (00:80:E1:00:00:19)|Ensure no other applications are using the COM port and the device you are connecting to is powered on and in range." }, ui.Boxes);
                Assert.Equal("Connect", ui.Get<Button>("bConnect").Text);
            });
        }

        [Fact]
        public void SerialDataIsSentWithItsTerminationAndWhatComesBackIsShown()
        {
            using (Module module = new Module("Charlie", "0080E1000013"))
            {
                Ui.Run(ui =>
                {
                    ui.Connect();
                    TextBox text = ui.Get<TextBox>("tbSendSerial");
                    RichTextBox window = ui.Get<RichTextBox>("lMessageWindow");
                    // With carriage return chosen, "hi<41>" is expected to reach the module as
                    // "hiA" with <41> sent as its byte. The ending is logged as "<0D>".
                    ui.Get<RadioButton>("rbCarriageReturn").Checked = true;
                    text.Text = "hi<41>";
                    ui.Click("bSendSerial");
                    Scratch.WaitFor(() => module.Data == "hiA<0D>", "the message to reach the module");
                    // The echo may start before the SND>> line is written, so the two are checked apart
                    Scratch.WaitFor(() => window.Text.Contains("SND>> hi<41>") && window.Text.Contains("<0D>"), "the echo");

                    ui.Get<RadioButton>("rbCRLineFeed").Checked = true;
                    text.Text = "ok";
                    // Enter is simulated by invoking the protected OnKeyPress with '\r', which
                    // sends the text and is expected to clear the box.
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(text, new object[] { new KeyPressEventArgs('\r') });
                    // Data accumulates every message, so it now holds the first message plus "ok"
                    // with its CR LF ending, "<0D><0A>".
                    Scratch.WaitFor(() => module.Data == "hiA<0D>ok<0D><0A>", "the second message to reach the module");
                    Scratch.WaitFor(() => window.Text.Contains("SND>> ok") && window.Text.Contains("<0D><0A>\n"), "the second echo");
                    Assert.Equal("", text.Text);
                });
            }
        }

        [Fact]
        public void IoModeReadsTheInputsAndSerialModeReturnsToData()
        {
            using (Module module = new Module("Delta", "0080E1000014"))
            {
                Ui.Run(ui =>
                {
                    // Switching to AT mode is expected to put the module in "AT mode", enable the
                    // I/O group and start reading the inputs.
                    ui.Connect();
                    ui.SwitchMode("Serial Mode");
                    Assert.Contains("AT mode", module.Lines);
                    Assert.True(ui.Get<GroupBox>("gbIoContainer").Enabled);
                    // With no output set, both inputs read 0 and show RED. The module should have
                    // answered the two AT*AMCIO reads.
                    Scratch.WaitFor(() => ui.Input(0) == RED && ui.Input(1) == RED, "the inputs to read 0");
                    Assert.True(module.Answered("AT*AMCIO=10,2") && module.Answered("AT*AMCIO=14,0"));

                    // Switching back offers "I/O Mode" again; the module is expected to log "data
                    // mode", and the serial group is enabled again.
                    ui.SwitchMode("I/O Mode");
                    Assert.Contains("data mode", module.Lines);
                    Assert.True(ui.Get<GroupBox>("gbSerialContainer").Enabled);
                    Assert.False(ui.Get<Label>("lComPortWriteError").Visible);
                });
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AModeSwitchThatCannotBeWrittenShowsTheErrorLabel(bool fromIoMode)
        {
            using (Module module = new Module("Echo", "0080E1000015"))
            {
                Ui.Run(ui =>
                {
                    // This runs twice. With fromIoMode the window is in AT mode before the module
                    // goes away; otherwise it is still in data mode.
                    ui.Connect();
                    if (fromIoMode)
                    {
                        ui.SwitchMode("Serial Mode");
                    }
                    // The module goes away, and with it the far end of the line
                    module.Dispose();
                    // A plain click is used because SwitchMode waits for the button text to
                    // change, and here it must not. For example, with fromIoMode true the text
                    // stays "Serial Mode".
                    ui.Click("bSwitchMode");
                    Scratch.WaitFor(() => ui.Get<Button>("bSwitchMode").Enabled, "the mode switch");
                    Assert.True(ui.Get<Label>("lComPortWriteError").Visible);
                    Assert.Equal(fromIoMode ? "Serial Mode" : "I/O Mode", ui.Get<Button>("bSwitchMode").Text);
                    // Disconnecting goes ahead even though the module cannot be told to leave AT mode
                    ui.Click("bConnect");
                    Scratch.WaitFor(() => ui.Get<Button>("bConnect").Text == "Connect", "the disconnect");
                });
            }
        }

        [Fact]
        public void OutputsDriveTheWiredInputs()
        {
            using (Module module = new Module("Foxtrot", "0080E1000016"))
            {
                Ui.Run(ui =>
                {
                    // The test relies on the module feeding output 0 back to input 0 and output 1
                    // to input 1.
                    ui.Connect();
                    ui.SwitchMode("Serial Mode");
                    ui.Get<CheckBox>("cbOutput0").Checked = true;
                    Scratch.WaitFor(() => ui.Input(0) == GREEN, "input 0 to follow output 0");
                    // Input 1 stays RED while only output 0 is set, so each output reaches just
                    // its own input.
                    Assert.Equal(RED, ui.Input(1));
                    ui.Get<CheckBox>("cbOutput1").Checked = true;
                    Scratch.WaitFor(() => ui.Input(1) == GREEN, "input 1 to follow output 1");
                    // Each output change is expected to go out as its own AT*AMWIO write.
                    Assert.True(module.Answered("AT*AMWIO=12,1") && module.Answered("AT*AMWIO=14,1"));
                });
            }
        }

        [Fact]
        public void ModuleSettingsShowTheModuleValuesAndSetRenamesTheDevice()
        {
            // A name that holds the words OK and ERROR, and a data bits code the dialog has no entry for
            using (Module module = new Module("Golf_OK_ERROR", "0080E1000017"))
            {
                Ui.Run(ui =>
                {
                    string shown = null;
                    ui.Connect();
                    ui.SwitchMode("Serial Mode");
                    // sendSerialSettings is called directly, with preset values, before the dialog
                    // opens. The dialog is expected to show these as name "Golf_OK_ERROR", 9600,
                    // None and security disabled.
                    ui.Window.sendSerialSettings(new[] { 5, 3, 1, 1, 2 }, "Golf_OK_ERROR", false, "");
                    // The handler is registered before the menu click, so the watcher hands the
                    // dialog over as soon as it shows. The handler records what is shown, then
                    // enters a new name, baud rate and PIN with security enabled, and presses Set.
                    ui.OnDialog<SerialSettings>(dialog =>
                    {
                        shown = Scratch.Field<TextBox>(dialog, "tbBlueToothName").Text + " " + Scratch.Field<ComboBox>(dialog, "cbBaudRate").SelectedItem
                            + " " + Scratch.Field<ComboBox>(dialog, "cbFlowControl").SelectedItem + " " + Scratch.Field<RadioButton>(dialog, "rBSecurityDisabled").Checked;
                        Scratch.Field<TextBox>(dialog, "tbBlueToothName").Text = "Renamed";
                        Scratch.Field<ComboBox>(dialog, "cbBaudRate").SelectedItem = "115200";
                        Scratch.Field<RadioButton>(dialog, "rBSecurityEnabled").Checked = true;
                        Scratch.Field<TextBox>(dialog, "tBSecurityPINCode").Text = "1234";
                        Scratch.Click(dialog, "bSet");
                    });
                    ui.Menu("serialCommSettingsToolStripMenuItem");
                    // Only the PIN command is awaited. The checks that follow assume the name,
                    // serial and security commands have been answered by then.
                    Scratch.WaitFor(() => module.Answered("AT*AGFP=\"1234\",1"), "the settings to be sent");
                    Assert.Equal("Golf_OK_ERROR 9600 None True", shown);
                    Assert.True(module.Answered("AT*AGLN=\"Renamed\",1") && module.Answered("AT*AMRS=9,3,1,1,2,1,1") && module.Answered("AT*AGSM=2,1"));
                    // The new name is expected to be saved in the name registry under the module's
                    // colon-separated address, with no message box raised.
                    Assert.Equal("Renamed", BluetoothNameRegistry.getRegistry().getDeviceName("00:80:E1:00:00:17"));
                    Assert.Empty(ui.Boxes);
                });
            }
        }

        [Fact]
        public void CableReplacementWizardSetsSlaveThenMaster()
        {
            using (Module module = new Module("Hotel", "0080E1000018"))
            {
                Ui.Run(ui =>
                {
                    string first = null, second = null;
                    ui.Connect();
                    ui.SwitchMode("Serial Mode");
                    // The first pass records the defaults, an all-zero master address with Slave
                    // selected, then enters a master address and sets the module as slave.
                    ui.OnDialog<MultidropSetup>(dialog =>
                    {
                        first = Scratch.Field<TextBox>(dialog, "tbMasterAddress").Text + " " + Scratch.Field<RadioButton>(dialog, "rbSlave").Checked;
                        Scratch.Field<TextBox>(dialog, "tbMasterAddress").Text = "0080E1FFFFFF";
                        Scratch.Click(dialog, "bSet");
                    });
                    ui.Menu("cableReplacementWizardToolStripMenuItem");
                    // The slave commands are expected to carry the address typed into the dialog.
                    Scratch.WaitFor(() => module.Answered("AT*ADWDRP=0,0080E1FFFFFF,2,0,\"\",1"), "the slave commands");
                    Assert.True(module.Answered("AT*ADDCP=0,1") && module.Answered("AT*AGMSP=1,1"));

                    // The second opening is expected to show the address entered in the first
                    // pass; this time it sets master with multidrop checked.
                    ui.OnDialog<MultidropSetup>(dialog =>
                    {
                        second = Scratch.Field<TextBox>(dialog, "tbMasterAddress").Text;
                        Scratch.Field<RadioButton>(dialog, "rbMaster").Checked = true;
                        Scratch.Field<CheckBox>(dialog, "cbMultidrop").Checked = true;
                        Scratch.Click(dialog, "bSet");
                    });
                    ui.Menu("cableReplacementWizardToolStripMenuItem");
                    Scratch.WaitFor(() => module.Answered("AT*ADDCP=255,1"), "the master commands");
                    Assert.True(module.Answered("AT*ADWM=1,0,1") && module.Answered("AT*AGMSP=0,1"));
                    Assert.Equal("000000000000 True", first);
                    Assert.Equal("0080E1FFFFFF", second);
                    // Each pass ends with a "Success" box, and the watcher records and closes
                    // both.
                    Assert.Equal(2, ui.Boxes.Count(b => b.StartsWith("Success|")));
                });
            }
        }

        [Fact]
        public void SaveCurrentMessageKeepsItAndRefusesEmptyText()
        {
            Ui.Run(ui =>
            {
                ui.Get<TextBox>("tbSendSerial").Text = "hello";
                // The click handler is invoked directly through Call, with the window as sender.
                // Empty text is refused with an error box and nothing is stored.
                ui.Call("bSaveString_Click");
                ui.Get<TextBox>("tbSendSerial").Text = "";
                ui.Call("bSaveString_Click");
                Assert.Equal(new[] { "Success|Message saved.", "Error Saving Message|There is no message to save. Enter a message in the textbox" }, ui.Boxes);
            });
            // The store is read after Ui.Run has closed the window; only "hello" is expected to be
            // kept.
            Assert.Equal(new[] { "hello" }, StringStore.getStringStore().getStrings());
        }

        [Fact]
        public void LoadMessageLoadsOrDeletesASavedMessage()
        {
            // The two messages are stored before the window opens, so the load dialog lists both.
            StringStore.getStringStore().addString("first");
            StringStore.getStringStore().addString("second");
            Ui.Run(ui =>
            {
                ui.OnDialog<LoadString>(dialog =>
                {
                    ListBox list = Scratch.Field<ListBox>(dialog, "lbStrings");
                    list.SelectedItem = "second";
                    Scratch.Click(dialog, "bDelete");
                    list.SelectedItem = "first";
                    Scratch.Click(dialog, "bLoad");
                });
                // Deleting "second" and then loading "first" puts "first" into the textbox and
                // leaves only "first" stored.
                ui.Call("bLoadString_Click");
                Assert.Equal("first", ui.Get<TextBox>("tbSendSerial").Text);
            });
            Assert.Equal(new[] { "first" }, StringStore.getStringStore().getStrings());
        }

        [Fact]
        public void SpecialCharactersAreAppendedAsTheEscapeThatIsSent()
        {
            Ui.Run(ui =>
            {
                int listed = 0;
                ui.Get<TextBox>("tbSendSerial").Text = "A";
                ui.OnDialog<SpecialChar>(dialog =>
                {
                    ListBox list = Scratch.Field<ListBox>(dialog, "lbChars");
                    listed = list.Items.Count;
                    // The dialog lists 33 characters. Index 13 inserts "<0D>" and index 32 inserts
                    // "<7F>", appended to the text as typed.
                    list.SelectedIndex = 13;
                    Scratch.Click(dialog, "bInsert");
                    list.SelectedIndex = 32;
                    Scratch.Click(dialog, "bInsert");
                    Scratch.Click(dialog, "bClose");
                });
                ui.Call("bSpecChar_Click");
                Assert.Equal(33, listed);
                Assert.Equal("A<0D><7F>", ui.Get<TextBox>("tbSendSerial").Text);
                // SerialMessage turns those escapes into the bytes '\r' and 0x7F, which are the
                // bytes that would be sent.
                Assert.Equal("A\r\x7F", new SerialMessage(null, ui.Get<TextBox>("tbSendSerial").Text).message);
            });
        }

        [Fact]
        public void AboutShowsTheVersionResource()
        {
            Ui.Run(ui =>
            {
                string version = null;
                ui.OnDialog<About>(dialog =>
                {
                    version = Scratch.Field<Label>(dialog, "lVersion").Text;
                    Scratch.Click(dialog, "bOk");
                });
                ui.Menu("aboutToolStripMenuItem1");
                Assert.Equal("Version: 1.0.0", version);
            });
        }

        /// <summary>
        /// Mono's shell execute cannot open a document, so this checks that the guide ships beside
        /// the program, and the error shown where the running program has none (the test host's
        /// folder)
        /// </summary>
        [Fact]
        public void GettingConnectedGuideShipsBesideTheProgramAndItsAbsenceIsReported()
        {
            // The guide has to be in the test output folder, but Application.StartupPath must hold
            // none, so the menu item takes its not-found path.
            Assert.Contains("Getting Connected", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DT50_ConnectionGuide.txt")));
            Assert.Empty(Directory.GetFiles(Application.StartupPath, "*DT50_ConnectionGuide*"));
            Ui.Run(ui =>
            {
                ui.Menu("gettingConnectedToolStripMenuItem");
                // The error is shown as a message box, which Ui records and closes.
                Assert.Equal(new[] { "Error|Unable to open help file. If you need assistance with your DT50, you can visit our website for free technical support." }, ui.Boxes);
            });
        }

        [Fact]
        public void ClosingStopsTheReadersAndClosesThePort()
        {
            using (new Module("India", "0080E100001A"))
            {
                Ui.Run(ui =>
                {
                    // The close is made from AT mode so that the input-read timer and the AT-mode
                    // reader are running when the window closes.
                    ui.Connect();
                    ui.SwitchMode("Serial Mode");
                    ui.Menu("closeDT50BluetoothToolStripMenuItem");
                    // After closing, the window may be either disposed or only hidden; the timer
                    // must be stopped and the port closed.
                    Assert.True(ui.Window.IsDisposed || !ui.Window.Visible);
                    Assert.False(ui.Get<Timer>("tReadInputs").Enabled);
                    Assert.False(ui.Get<System.IO.Ports.SerialPort>("connectedPort").IsOpen);
                    Scratch.WaitFor(() => !ui.Get<System.ComponentModel.BackgroundWorker>("bwAtModeReader").IsBusy, "the reader to stop");
                });
            }
        }
    }
}
