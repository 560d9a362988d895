/*
 * Lets the user view and change a device's serial and Bluetooth settings. The constructor receives
 * five numeric device codes (baud, data bits, stop bits, parity, flow control), a name and a
 * security flag, and each display method turns one code into a selected combo-box entry. Each get
 * method runs the matching mapping in reverse, so a code survives a display-then-read round trip.
 * Set converts the current selections back into codes and hands them, with the name, security
 * choice and PIN, to the form that opened this one, then closes. Set starts disabled and is
 * enabled by a selection change in any of the five combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Form for Editing Serial Port Settings
    /// </summary>
    public class SerialSettings : System.Windows.Forms.Form
    {
        private System.Collections.Generic.LinkedList<AtSendMessage> atMessageBuffer = new LinkedList<AtSendMessage>();
        private System.Windows.Forms.Label lStopBits;
        private System.Windows.Forms.Label lDataBits;
        private System.Windows.Forms.Label lFlowControl;
        private System.Windows.Forms.ComboBox cbStopBits;
        private System.Windows.Forms.ComboBox cbDataBits;
        private System.Windows.Forms.ComboBox cbFlowControl;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label lParity;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label lBaudRate;
        /// <summary>
        /// Receives the final settings; bSet_Click casts it to ControlInterface before calling it.
        /// </summary>
        private System.Windows.Forms.Form callingForm;
        /// <summary>
        /// Device codes as passed in, indexed 0 baud, 1 data bits, 2 stop bits, 3 parity, 4 flow.
        /// They are kept so bSet_Click can fall back to a code whose combo box has no selection,
        /// and the constructor reads indices 0 to 4, so the array needs at least five elements.
        /// </summary>
        private int[] serialSettings;
        private string blueToothName;
        private bool btSecurity;
        /// <summary>
        /// Assigned only in bSet_Click from the PIN text box; the constructor takes no PIN, so that
        /// box starts empty.
        /// </summary>
        private string btPINCode;
        private System.Windows.Forms.Button bSet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TextBox tbBlueToothName;
        private System.Windows.Forms.Label lBluetoothName;
        private System.Windows.Forms.TextBox tBSecurityPINCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rBSecurityEnabled;
        private System.Windows.Forms.RadioButton rBSecurityDisabled;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public SerialSettings(Form callingForm, int[] serialSettings, string blueToothName, bool btSecurity)
        {
            this.serialSettings = serialSettings;
            this.callingForm = callingForm;
            this.blueToothName = blueToothName;
            this.btSecurity = btSecurity;
            // InitializeComponent has to run before the display calls, because they select entries
            // in combo boxes that it creates and fills.
            InitializeComponent();
            // A code with no matching case leaves its combo box unselected, which bSet_Click later
            // treats as keeping the device's code.
            displayBaud(serialSettings[0]);
            displayDatabits(serialSettings[1]);
            displayStopbits(serialSettings[2]);
            displayParity(serialSettings[3]);
            displayFlow(serialSettings[4]);
            tbBlueToothName.Text = blueToothName;
            // Both radio buttons sit in panel1, so they form one group and checking one clears the
            // other; exactly one is checked when the form opens.
            if (btSecurity)
            {
                rBSecurityEnabled.Checked = true;
            }
            else
            {
                rBSecurityDisabled.Checked = true;
            }
        }
        private void displayBaud(int baudFromDevice)
        {
            // An empty result marks a code with no case, and the selection is then left unchanged,
            // e.g. codes 11 and 13 to 16. The codes are not in rate order: 1 to 10 and 12 rise
            // with the rate, while 17 to 20 fall between them, e.g. 17 is 7200, between 4 (4800)
            // and 5 (9600).
            string result = "";
            switch (baudFromDevice)
            {
                case 1:
                    result = "300";
                    break;
                case 2:
                    result = "1200";
                    break;
                case 3:
                    result = "2400";
                    break;
                case 4:
                    result = "4800";
                    break;
                case 17:
                    result = "7200";
                    break;
                case 5:
                    result = "9600";
                    break;
                case 6:
                    result = "19200";
                    break;
                case 18:
                    result = "31250";
                    break;
                case 7:
                    result = "38400";
                    break;
                case 8:
                    result = "57600";
                    break;
                case 19:
                    result = "75000";
                    break;
                case 20:
                    result = "93750";
                    break;
                case 9:
                    result = "115200";
                    break;
                case 10:
                    result = "230400";
                    break;
                case 12:
                    result = "921600";
                    break;
            }
            if (result != "")
            {
                // Items are strings, so IndexOf finds the entry by string equality; each result
                // string above is one of the list entries, so the index found here is never -1.
                this.cbBaudRate.SelectedIndex = this.cbBaudRate.Items.IndexOf(result);
            }
        }
        private void displayDatabits(int dataFromDevice)
        {
            // Code 1 means 8 data bits and code 2 means 7, the reverse of numeric order;
            // getDatabitSetting mirrors this pair.
            switch (dataFromDevice)
            {
                case 1:
                    this.cbDataBits.SelectedIndex = this.cbDataBits.Items.IndexOf("8");
                    break;
                case 2:
                    this.cbDataBits.SelectedIndex = this.cbDataBits.Items.IndexOf("7");
                    break;
                default:
                    break;
            }

        }
        private void displayStopbits(int stopFromDevice)
        {
            switch (stopFromDevice)
            {
                case 1:
                    this.cbStopBits.SelectedIndex = this.cbStopBits.Items.IndexOf("1");
                    break;
                case 2:
                    this.cbStopBits.SelectedIndex = this.cbStopBits.Items.IndexOf("2");
                    break;
                default:
                    break;
            }

        }
        private void displayParity(int parityFromDevice)
        {
            // Codes 1, 2 and 3 are None, Odd and Even, but the list holds Odd, Even, None, so
            // entries are found by text rather than by position.
            switch (parityFromDevice)
            {
                case 1:
                    this.cbParity.SelectedIndex = this.cbParity.Items.IndexOf("None");
                    break;
                case 2:
                    this.cbParity.SelectedIndex = this.cbParity.Items.IndexOf("Odd");
                    break;
                case 3:
                    this.cbParity.SelectedIndex = this.cbParity.Items.IndexOf("Even");
                    break;
                default:
                    break;
            }
        }
        private void displayFlow(int flowFromDevice)
        {
            // Code 1 is CTS/RTS and code 2 is None; getFlowSetting mirrors this pair.
            switch (flowFromDevice)
            {
                case 1:
                    this.cbFlowControl.SelectedIndex = this.cbFlowControl.Items.IndexOf("CTS/RTS");
                    break;
                case 2:
                    this.cbFlowControl.SelectedIndex = this.cbFlowControl.Items.IndexOf("None");
                   break;
                default: 
                   break;
            }
        }
        /// <summary>
        /// Reverses displayBaud with an exact, case-sensitive string match, e.g. "93750" gives 20
        /// and "7200" gives 17. Any text not among the fifteen listed rates, such as "11520", falls
        /// through to -1.
        /// </summary>
        private int getBaudSetting(string baudText)
        {
            if (baudText.Equals( "300" ) )
            {
                return 1;
            }
            else if (baudText.Equals( "1200" ) )
            {
                return 2;
            }
            else if (baudText.Equals( "2400" ) )
            {
                return 3;
            }
            else if (baudText.Equals( "4800" ) )
            {
                return 4;
            }
            else if (baudText.Equals( "7200"))
            {
                return 17;
            }
            else if (baudText.Equals( "9600" ) )
            {
                return 5;
            }
            else if (baudText.Equals( "19200" ) )
            {
                return 6;
            }
            else if (baudText.Equals("31250"))
                {
                    return 18;
                }
            else if (baudText.Equals( "38400" ) )
            {
                return 7;
            }
            else if (baudText.Equals( "57600" ) )
            {
                return 8;
            }
            else if (baudText.Equals("75000"))
            {
                return 19;
            }
            else if (baudText.Equals("93750"))
                {
                    return 20;
                }
            else if (baudText.Equals( "115200" ) )
            {
                return 9;
            }
            else if (baudText.Equals( "230400" ) )
            {
                return 10;
            }
            else if (baudText.Equals( "921600" ) )
            {
                return 12;
            }


            return -1;
        }

        /// <summary>
        /// Reverses displayDatabits: "7" gives 2 and "8" gives 1, and any other text gives -1.
        /// </summary>
        private int getDatabitSetting(string dataText)
        {
            if (dataText.Equals( "7" ) )
            {
                return 2;
            }
            else if (dataText.Equals( "8" ) )
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Stop-bit codes equal the displayed number, so "1" gives 1 and "2" gives 2; anything else
        /// gives -1.
        /// </summary>
        private int getStopbitSetting(string stopText)
        {
            if (stopText.Equals( "1" ) )
            {
                return 1;
            }
            else if (stopText.Equals( "2" ) )
            {
                return 2;
            }
            return -1;
        }

        /// <summary>
        /// Reverses displayParity: None, Odd and Even give 1, 2 and 3, matched case-sensitively, so
        /// "none" gives -1.
        /// </summary>
        private int getParitySetting(string parityText)
        {

            if (parityText.Equals( "None" ) )
            {
                return 1;
            }
            else if (parityText.Equals( "Odd" ) )
            {
                return 2;
            }
            else if (parityText.Equals( "Even" ) )
            {
                return 3;
            }
            return -1;
        }

        /// <summary>
        /// Reverses displayFlow: "None" gives 2 and "CTS/RTS" gives 1, and anything else gives -1.
        /// </summary>
        private int getFlowSetting(string flowText)
        {
            if (flowText.Equals( "None" ) )
            {
                return 2;
            }
            else if (flowText.Equals( "CTS/RTS" ) )
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Builds the codes in the same order the constructor read them, then passes them with the
        /// name, security flag and PIN to the calling form, which must implement ControlInterface.
        /// A combo box left unselected, because the device reported a code it has no entry for,
        /// keeps the device's code. The PIN is read whether or not security is enabled.
        /// </summary>
        private void bSet_Click(object sender, EventArgs e)
        {
            int[] serialFinalSettings = new int[5];
            // SelectedItem is null when no entry is selected, and ToString on an item yields its
            // entry text. Example: a device baud code of 11 has no entry, so the box stays empty
            // and 11 is sent back unchanged.
            serialFinalSettings[0] = cbBaudRate.SelectedItem == null ? serialSettings[0] : this.getBaudSetting(cbBaudRate.SelectedItem.ToString());
            serialFinalSettings[1] = cbDataBits.SelectedItem == null ? serialSettings[1] : this.getDatabitSetting(cbDataBits.SelectedItem.ToString());
            serialFinalSettings[2] = cbStopBits.SelectedItem == null ? serialSettings[2] : this.getStopbitSetting(cbStopBits.SelectedItem.ToString());
            serialFinalSettings[3] = cbParity.SelectedItem == null ? serialSettings[3] : this.getParitySetting(cbParity.SelectedItem.ToString());
            serialFinalSettings[4] = cbFlowControl.SelectedItem == null ? serialSettings[4] : this.getFlowSetting(cbFlowControl.SelectedItem.ToString());
            // The name, security and PIN fields are overwritten with the current control values
            // just before sending.
            blueToothName = tbBlueToothName.Text;
            btSecurity = rBSecurityEnabled.Checked;
            btPINCode = tBSecurityPINCode.Text;
            ControlInterface ci = callingForm as ControlInterface;
            ci.sendSerialSettings(serialFinalSettings, blueToothName, btSecurity, btPINCode);
            // Closing happens only after sendSerialSettings returns, so the calling form processes
            // the new settings while this form is still open.
            this.Close();
        }
 
        /// <summary>
        /// Each of the five selection handlers only enables Set; editing the name, security or PIN
        /// controls alone leaves Set disabled.
        /// </summary>
        private void cbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bSet.Enabled = true;
        }
        private void cbParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bSet.Enabled = true;
        }
        private void cbFlowControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bSet.Enabled = true;
        }
        private void cbDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bSet.Enabled = true;
        }
        private void cbStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bSet.Enabled = true;
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Closes without sending anything.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // As in the About form, owned components are released only on an explicit Dispose, not
            // from the finalizer path.
            if (disposing)
                {
                if (components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialSettings));
            this.lStopBits = new System.Windows.Forms.Label();
            this.lDataBits = new System.Windows.Forms.Label();
            this.lFlowControl = new System.Windows.Forms.Label();
            this.cbStopBits = new System.Windows.Forms.ComboBox();
            this.cbDataBits = new System.Windows.Forms.ComboBox();
            this.cbFlowControl = new System.Windows.Forms.ComboBox();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.lParity = new System.Windows.Forms.Label();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.lBaudRate = new System.Windows.Forms.Label();
            this.bSet = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tBSecurityPINCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rBSecurityEnabled = new System.Windows.Forms.RadioButton();
            this.rBSecurityDisabled = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbBlueToothName = new System.Windows.Forms.TextBox();
            this.lBluetoothName = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lStopBits
            // 
            this.lStopBits.AutoSize = true;
            this.lStopBits.Location = new System.Drawing.Point(44, 156);
            this.lStopBits.Name = "lStopBits";
            this.lStopBits.Size = new System.Drawing.Size(49, 13);
            this.lStopBits.TabIndex = 11;
            this.lStopBits.Text = "Stop Bits";
            // 
            // lDataBits
            // 
            this.lDataBits.AutoSize = true;
            this.lDataBits.Location = new System.Drawing.Point(43, 129);
            this.lDataBits.Name = "lDataBits";
            this.lDataBits.Size = new System.Drawing.Size(50, 13);
            this.lDataBits.TabIndex = 10;
            this.lDataBits.Text = "Data Bits";
            // 
            // lFlowControl
            // 
            this.lFlowControl.AutoSize = true;
            this.lFlowControl.Location = new System.Drawing.Point(28, 102);
            this.lFlowControl.Name = "lFlowControl";
            this.lFlowControl.Size = new System.Drawing.Size(65, 13);
            this.lFlowControl.TabIndex = 9;
            this.lFlowControl.Text = "Flow Control";
            // 
            // cbStopBits
            // 
            this.cbStopBits.FormattingEnabled = true;
            this.cbStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbStopBits.Location = new System.Drawing.Point(98, 156);
            this.cbStopBits.Name = "cbStopBits";
            this.cbStopBits.Size = new System.Drawing.Size(121, 21);
            this.cbStopBits.TabIndex = 8;
            this.cbStopBits.SelectedIndexChanged += new System.EventHandler(this.cbStopBits_SelectedIndexChanged);
            // 
            // cbDataBits
            // 
            this.cbDataBits.FormattingEnabled = true;
            this.cbDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cbDataBits.Location = new System.Drawing.Point(98, 129);
            this.cbDataBits.Name = "cbDataBits";
            this.cbDataBits.Size = new System.Drawing.Size(121, 21);
            this.cbDataBits.TabIndex = 7;
            this.cbDataBits.SelectedIndexChanged += new System.EventHandler(this.cbDataBits_SelectedIndexChanged);
            // 
            // cbFlowControl
            // 
            this.cbFlowControl.FormattingEnabled = true;
            this.cbFlowControl.Items.AddRange(new object[] {
            "None",
            "CTS/RTS"});
            this.cbFlowControl.Location = new System.Drawing.Point(98, 102);
            this.cbFlowControl.Name = "cbFlowControl";
            this.cbFlowControl.Size = new System.Drawing.Size(121, 21);
            this.cbFlowControl.TabIndex = 6;
            this.cbFlowControl.SelectedIndexChanged += new System.EventHandler(this.cbFlowControl_SelectedIndexChanged);
            // 
            // cbParity
            // 
            this.cbParity.FormattingEnabled = true;
            this.cbParity.Items.AddRange(new object[] {
            "Odd",
            "Even",
            "None"});
            this.cbParity.Location = new System.Drawing.Point(98, 75);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(121, 21);
            this.cbParity.TabIndex = 5;
            this.cbParity.SelectedIndexChanged += new System.EventHandler(this.cbParity_SelectedIndexChanged);
            // 
            // lParity
            // 
            this.lParity.AutoSize = true;
            this.lParity.Location = new System.Drawing.Point(58, 75);
            this.lParity.Name = "lParity";
            this.lParity.Size = new System.Drawing.Size(33, 13);
            this.lParity.TabIndex = 4;
            this.lParity.Text = "Parity";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Items.AddRange(new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "7200",
            "9600",
            "19200",
            "31250",
            "38400",
            "57600",
            "75000",
            "93750",
            "115200",
            "230400",
            "921600"});
            this.cbBaudRate.Location = new System.Drawing.Point(98, 48);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(121, 21);
            this.cbBaudRate.TabIndex = 3;
            this.cbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbBaudRate_SelectedIndexChanged);
            // 
            // lBaudRate
            // 
            this.lBaudRate.AutoSize = true;
            this.lBaudRate.Location = new System.Drawing.Point(35, 48);
            this.lBaudRate.Name = "lBaudRate";
            this.lBaudRate.Size = new System.Drawing.Size(58, 13);
            this.lBaudRate.TabIndex = 2;
            this.lBaudRate.Text = "Baud Rate";
            // 
            // bSet
            // 
            this.bSet.Enabled = false;
            this.bSet.Location = new System.Drawing.Point(36, 279);
            this.bSet.Name = "bSet";
            this.bSet.Size = new System.Drawing.Size(92, 32);
            this.bSet.TabIndex = 5;
            this.bSet.Text = "Set";
            this.bSet.UseVisualStyleBackColor = true;
            this.bSet.Click += new System.EventHandler(this.bSet_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tBSecurityPINCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rBSecurityEnabled);
            this.panel1.Controls.Add(this.rBSecurityDisabled);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbBlueToothName);
            this.panel1.Controls.Add(this.lBluetoothName);
            this.panel1.Controls.Add(this.lStopBits);
            this.panel1.Controls.Add(this.lDataBits);
            this.panel1.Controls.Add(this.lFlowControl);
            this.panel1.Controls.Add(this.cbStopBits);
            this.panel1.Controls.Add(this.cbDataBits);
            this.panel1.Controls.Add(this.cbFlowControl);
            this.panel1.Controls.Add(this.cbParity);
            this.panel1.Controls.Add(this.lParity);
            this.panel1.Controls.Add(this.cbBaudRate);
            this.panel1.Controls.Add(this.lBaudRate);
            this.panel1.Location = new System.Drawing.Point(17, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 242);
            this.panel1.TabIndex = 7;
            // 
            // tBSecurityPINCode
            // 
            this.tBSecurityPINCode.Location = new System.Drawing.Point(98, 215);
            this.tBSecurityPINCode.Margin = new System.Windows.Forms.Padding(2);
            this.tBSecurityPINCode.Name = "tBSecurityPINCode";
            this.tBSecurityPINCode.Size = new System.Drawing.Size(79, 20);
            this.tBSecurityPINCode.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "PIN Code";
            // 
            // rBSecurityEnabled
            // 
            this.rBSecurityEnabled.AutoSize = true;
            this.rBSecurityEnabled.Location = new System.Drawing.Point(165, 189);
            this.rBSecurityEnabled.Margin = new System.Windows.Forms.Padding(2);
            this.rBSecurityEnabled.Name = "rBSecurityEnabled";
            this.rBSecurityEnabled.Size = new System.Drawing.Size(64, 17);
            this.rBSecurityEnabled.TabIndex = 16;
            this.rBSecurityEnabled.TabStop = true;
            this.rBSecurityEnabled.Text = "Enabled";
            this.rBSecurityEnabled.UseVisualStyleBackColor = true;
            // 
            // rBSecurityDisabled
            // 
            this.rBSecurityDisabled.AutoSize = true;
            this.rBSecurityDisabled.Location = new System.Drawing.Point(98, 189);
            this.rBSecurityDisabled.Margin = new System.Windows.Forms.Padding(2);
            this.rBSecurityDisabled.Name = "rBSecurityDisabled";
            this.rBSecurityDisabled.Size = new System.Drawing.Size(66, 17);
            this.rBSecurityDisabled.TabIndex = 15;
            this.rBSecurityDisabled.TabStop = true;
            this.rBSecurityDisabled.Text = "Disabled";
            this.rBSecurityDisabled.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Security";
            // 
            // tbBlueToothName
            // 
            this.tbBlueToothName.Location = new System.Drawing.Point(98, 15);
            this.tbBlueToothName.Margin = new System.Windows.Forms.Padding(2);
            this.tbBlueToothName.Name = "tbBlueToothName";
            this.tbBlueToothName.Size = new System.Drawing.Size(150, 20);
            this.tbBlueToothName.TabIndex = 13;
            // 
            // lBluetoothName
            // 
            this.lBluetoothName.AutoSize = true;
            this.lBluetoothName.Location = new System.Drawing.Point(10, 15);
            this.lBluetoothName.Name = "lBluetoothName";
            this.lBluetoothName.Size = new System.Drawing.Size(83, 13);
            this.lBluetoothName.TabIndex = 12;
            this.lBluetoothName.Text = "Bluetooth Name";
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(158, 279);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(92, 32);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // SerialSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 323);
            this.Controls.Add(this.bSet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SerialSettings";
            this.Text = "DT50 Module Settings";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

    }


        #endregion


        
        }
    }
