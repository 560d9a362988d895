namespace DT50_Windows_Controller {
    partial class ControlInterface {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlInterface));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialCommSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cableReplacementWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeDT50BluetoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbIoContainer = new System.Windows.Forms.GroupBox();
            this.cbOutput1 = new System.Windows.Forms.CheckBox();
            this.cbOutput0 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbInput0 = new System.Windows.Forms.PictureBox();
            this.pbInput1 = new System.Windows.Forms.PictureBox();
            this.gbSerialContainer = new System.Windows.Forms.GroupBox();
            this.bSpecChar = new System.Windows.Forms.Button();
            this.bSaveString = new System.Windows.Forms.Button();
            this.bLoadString = new System.Windows.Forms.Button();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbCRLineFeed = new System.Windows.Forms.RadioButton();
            this.rbCarriageReturn = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lMessageWindow = new System.Windows.Forms.RichTextBox();
            this.bSendSerial = new System.Windows.Forms.Button();
            this.tbSendSerial = new System.Windows.Forms.TextBox();
            this.bwModeSwitch = new System.ComponentModel.BackgroundWorker();
            this.bwSendSerial = new System.ComponentModel.BackgroundWorker();
            this.bwDatamodeReader = new System.ComponentModel.BackgroundWorker();
            this.bwAtModeReader = new System.ComponentModel.BackgroundWorker();
            this.bwSendAt = new System.ComponentModel.BackgroundWorker();
            this.tReadInputs = new System.Windows.Forms.Timer(this.components);
            this.lComPortWriteError = new System.Windows.Forms.Label();
            this.gbSelectDevice = new System.Windows.Forms.GroupBox();
            this.bSwitchMode = new System.Windows.Forms.Button();
            this.bConnect = new System.Windows.Forms.Button();
            this.cbComPort = new System.Windows.Forms.ComboBox();
            this.lComPort = new System.Windows.Forms.Label();
            this.bwLoadPorts = new System.ComponentModel.BackgroundWorker();
            this.gettingConnectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.gbIoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput1)).BeginInit();
            this.gbSerialContainer.SuspendLayout();
            this.gbSelectDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Silver;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.advancedToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(419, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gettingConnectedToolStripMenuItem,
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.aboutToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(183, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serialCommSettingsToolStripMenuItem,
            this.cableReplacementWizardToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.advancedToolStripMenuItem.Text = "Settings";
            // 
            // serialCommSettingsToolStripMenuItem
            // 
            this.serialCommSettingsToolStripMenuItem.Enabled = false;
            this.serialCommSettingsToolStripMenuItem.Name = "serialCommSettingsToolStripMenuItem";
            this.serialCommSettingsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.serialCommSettingsToolStripMenuItem.Text = "DT50 Module Settings";
            this.serialCommSettingsToolStripMenuItem.ToolTipText = "Must be in IO mode to access these settings";
            this.serialCommSettingsToolStripMenuItem.Click += new System.EventHandler(this.serialCommSettingsToolStripMenuItem_Click);
            // 
            // cableReplacementWizardToolStripMenuItem
            // 
            this.cableReplacementWizardToolStripMenuItem.Enabled = false;
            this.cableReplacementWizardToolStripMenuItem.Name = "cableReplacementWizardToolStripMenuItem";
            this.cableReplacementWizardToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.cableReplacementWizardToolStripMenuItem.Text = "Cable Replacement Wizard";
            this.cableReplacementWizardToolStripMenuItem.ToolTipText = "Must be in IO mode to access these settings";
            this.cableReplacementWizardToolStripMenuItem.Click += new System.EventHandler(this.cableReplacementWizardToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeDT50BluetoothToolStripMenuItem});
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.closeToolStripMenuItem.Text = "Close";
            // 
            // closeDT50BluetoothToolStripMenuItem
            // 
            this.closeDT50BluetoothToolStripMenuItem.Name = "closeDT50BluetoothToolStripMenuItem";
            this.closeDT50BluetoothToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.closeDT50BluetoothToolStripMenuItem.Text = "Close DT50 Bluetooth Console";
            this.closeDT50BluetoothToolStripMenuItem.Click += new System.EventHandler(this.bClose_Click);
            // 
            // gbIoContainer
            // 
            this.gbIoContainer.Controls.Add(this.cbOutput1);
            this.gbIoContainer.Controls.Add(this.cbOutput0);
            this.gbIoContainer.Controls.Add(this.label2);
            this.gbIoContainer.Controls.Add(this.label1);
            this.gbIoContainer.Controls.Add(this.pbInput0);
            this.gbIoContainer.Controls.Add(this.pbInput1);
            this.gbIoContainer.Enabled = false;
            this.gbIoContainer.Location = new System.Drawing.Point(12, 115);
            this.gbIoContainer.Name = "gbIoContainer";
            this.gbIoContainer.Size = new System.Drawing.Size(395, 118);
            this.gbIoContainer.TabIndex = 4;
            this.gbIoContainer.TabStop = false;
            this.gbIoContainer.Text = "Digital I/O";
            // 
            // cbOutput1
            // 
            this.cbOutput1.AutoSize = true;
            this.cbOutput1.Location = new System.Drawing.Point(252, 91);
            this.cbOutput1.Name = "cbOutput1";
            this.cbOutput1.Size = new System.Drawing.Size(67, 17);
            this.cbOutput1.TabIndex = 5;
            this.cbOutput1.Text = "Output 1";
            this.cbOutput1.UseVisualStyleBackColor = true;
            this.cbOutput1.CheckedChanged += new System.EventHandler(this.cbOutput1_CheckedChanged);
            // 
            // cbOutput0
            // 
            this.cbOutput0.AutoSize = true;
            this.cbOutput0.Location = new System.Drawing.Point(252, 25);
            this.cbOutput0.Name = "cbOutput0";
            this.cbOutput0.Size = new System.Drawing.Size(67, 17);
            this.cbOutput0.TabIndex = 4;
            this.cbOutput0.Text = "Output 0";
            this.cbOutput0.UseVisualStyleBackColor = true;
            this.cbOutput0.CheckedChanged += new System.EventHandler(this.cbOutput0_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Input 1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Input 0";
            // 
            // pbInput0
            // 
            this.pbInput0.Image = ((System.Drawing.Image)(resources.GetObject("pbInput0.Image")));
            this.pbInput0.Location = new System.Drawing.Point(70, 20);
            this.pbInput0.Name = "pbInput0";
            this.pbInput0.Size = new System.Drawing.Size(32, 32);
            this.pbInput0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInput0.TabIndex = 1;
            this.pbInput0.TabStop = false;
            // 
            // pbInput1
            // 
            this.pbInput1.Image = ((System.Drawing.Image)(resources.GetObject("pbInput1.Image")));
            this.pbInput1.Location = new System.Drawing.Point(70, 76);
            this.pbInput1.Name = "pbInput1";
            this.pbInput1.Size = new System.Drawing.Size(32, 32);
            this.pbInput1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInput1.TabIndex = 0;
            this.pbInput1.TabStop = false;
            // 
            // gbSerialContainer
            // 
            this.gbSerialContainer.Controls.Add(this.bSpecChar);
            this.gbSerialContainer.Controls.Add(this.bSaveString);
            this.gbSerialContainer.Controls.Add(this.bLoadString);
            this.gbSerialContainer.Controls.Add(this.rbNone);
            this.gbSerialContainer.Controls.Add(this.rbCRLineFeed);
            this.gbSerialContainer.Controls.Add(this.rbCarriageReturn);
            this.gbSerialContainer.Controls.Add(this.label3);
            this.gbSerialContainer.Controls.Add(this.lMessageWindow);
            this.gbSerialContainer.Controls.Add(this.bSendSerial);
            this.gbSerialContainer.Controls.Add(this.tbSendSerial);
            this.gbSerialContainer.Enabled = false;
            this.gbSerialContainer.Location = new System.Drawing.Point(12, 240);
            this.gbSerialContainer.Name = "gbSerialContainer";
            this.gbSerialContainer.Size = new System.Drawing.Size(395, 287);
            this.gbSerialContainer.TabIndex = 5;
            this.gbSerialContainer.TabStop = false;
            this.gbSerialContainer.Text = "Serial Communication";
            // 
            // bSpecChar
            // 
            this.bSpecChar.Location = new System.Drawing.Point(14, 245);
            this.bSpecChar.Name = "bSpecChar";
            this.bSpecChar.Size = new System.Drawing.Size(92, 36);
            this.bSpecChar.TabIndex = 12;
            this.bSpecChar.Text = "Special Characters";
            this.bSpecChar.UseVisualStyleBackColor = true;
            this.bSpecChar.Click += new System.EventHandler(this.bSpecChar_Click);
            // 
            // bSaveString
            // 
            this.bSaveString.Location = new System.Drawing.Point(273, 245);
            this.bSaveString.Name = "bSaveString";
            this.bSaveString.Size = new System.Drawing.Size(92, 36);
            this.bSaveString.TabIndex = 11;
            this.bSaveString.Text = "Save Current Message";
            this.bSaveString.UseVisualStyleBackColor = true;
            this.bSaveString.Click += new System.EventHandler(this.bSaveString_Click);
            // 
            // bLoadString
            // 
            this.bLoadString.Location = new System.Drawing.Point(145, 245);
            this.bLoadString.Name = "bLoadString";
            this.bLoadString.Size = new System.Drawing.Size(92, 36);
            this.bLoadString.TabIndex = 9;
            this.bLoadString.Text = "Load Message";
            this.bLoadString.UseVisualStyleBackColor = true;
            this.bLoadString.Click += new System.EventHandler(this.bLoadString_Click);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(186, 214);
            this.rbNone.Margin = new System.Windows.Forms.Padding(2);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(51, 17);
            this.rbNone.TabIndex = 7;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // rbCRLineFeed
            // 
            this.rbCRLineFeed.AutoSize = true;
            this.rbCRLineFeed.Location = new System.Drawing.Point(122, 214);
            this.rbCRLineFeed.Margin = new System.Windows.Forms.Padding(2);
            this.rbCRLineFeed.Name = "rbCRLineFeed";
            this.rbCRLineFeed.Size = new System.Drawing.Size(64, 17);
            this.rbCRLineFeed.TabIndex = 6;
            this.rbCRLineFeed.Text = "CR + LF";
            this.rbCRLineFeed.UseVisualStyleBackColor = true;
            // 
            // rbCarriageReturn
            // 
            this.rbCarriageReturn.AutoSize = true;
            this.rbCarriageReturn.Location = new System.Drawing.Point(81, 213);
            this.rbCarriageReturn.Margin = new System.Windows.Forms.Padding(2);
            this.rbCarriageReturn.Name = "rbCarriageReturn";
            this.rbCarriageReturn.Size = new System.Drawing.Size(40, 17);
            this.rbCarriageReturn.TabIndex = 5;
            this.rbCarriageReturn.Text = "CR";
            this.rbCarriageReturn.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 214);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Termination:";
            // 
            // lMessageWindow
            // 
            this.lMessageWindow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lMessageWindow.HideSelection = false;
            this.lMessageWindow.Location = new System.Drawing.Point(7, 18);
            this.lMessageWindow.Margin = new System.Windows.Forms.Padding(2);
            this.lMessageWindow.Name = "lMessageWindow";
            this.lMessageWindow.ReadOnly = true;
            this.lMessageWindow.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.lMessageWindow.Size = new System.Drawing.Size(384, 171);
            this.lMessageWindow.TabIndex = 3;
            this.lMessageWindow.Text = "";
            // 
            // bSendSerial
            // 
            this.bSendSerial.Location = new System.Drawing.Point(293, 193);
            this.bSendSerial.Name = "bSendSerial";
            this.bSendSerial.Size = new System.Drawing.Size(80, 20);
            this.bSendSerial.TabIndex = 2;
            this.bSendSerial.Text = "Send";
            this.bSendSerial.UseVisualStyleBackColor = true;
            this.bSendSerial.Click += new System.EventHandler(this.bSendSerial_Click);
            // 
            // tbSendSerial
            // 
            this.tbSendSerial.Location = new System.Drawing.Point(14, 193);
            this.tbSendSerial.Name = "tbSendSerial";
            this.tbSendSerial.Size = new System.Drawing.Size(265, 20);
            this.tbSendSerial.TabIndex = 1;
            this.tbSendSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSendSerial_KeyPress);
            // 
            // bwModeSwitch
            // 
            this.bwModeSwitch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwModeSwitch_DoWork);
            this.bwModeSwitch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwModeSwitch_RunWorkerCompleted);
            // 
            // bwSendSerial
            // 
            this.bwSendSerial.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendSerial_DoWork);
            this.bwSendSerial.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendSerial_RunWorkerCompleted);
            // 
            // bwDatamodeReader
            // 
            this.bwDatamodeReader.WorkerReportsProgress = true;
            this.bwDatamodeReader.WorkerSupportsCancellation = true;
            this.bwDatamodeReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDatamodeReader_DoWork);
            this.bwDatamodeReader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDatamodeReader_ProgressChanged);
            // 
            // bwAtModeReader
            // 
            this.bwAtModeReader.WorkerReportsProgress = true;
            this.bwAtModeReader.WorkerSupportsCancellation = true;
            this.bwAtModeReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAtModeReader_DoWork);
            this.bwAtModeReader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAtModeReader_ProgressChanged);
            // 
            // bwSendAt
            // 
            this.bwSendAt.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendAt_DoWork);
            this.bwSendAt.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendAt_RunWorkerCompleted);
            // 
            // tReadInputs
            // 
            this.tReadInputs.Interval = 500;
            this.tReadInputs.Tick += new System.EventHandler(this.tReadInputs_Tick);
            // 
            // lComPortWriteError
            // 
            this.lComPortWriteError.AutoSize = true;
            this.lComPortWriteError.ForeColor = System.Drawing.Color.Firebrick;
            this.lComPortWriteError.Location = new System.Drawing.Point(16, 530);
            this.lComPortWriteError.Name = "lComPortWriteError";
            this.lComPortWriteError.Size = new System.Drawing.Size(361, 13);
            this.lComPortWriteError.TabIndex = 8;
            this.lComPortWriteError.Text = "*** Error - Unable to Write to Bluetooth COM Port - Select Correct COM Port";
            this.lComPortWriteError.Visible = false;
            // 
            // gbSelectDevice
            // 
            this.gbSelectDevice.Controls.Add(this.bSwitchMode);
            this.gbSelectDevice.Controls.Add(this.bConnect);
            this.gbSelectDevice.Controls.Add(this.cbComPort);
            this.gbSelectDevice.Controls.Add(this.lComPort);
            this.gbSelectDevice.Location = new System.Drawing.Point(12, 25);
            this.gbSelectDevice.Margin = new System.Windows.Forms.Padding(2);
            this.gbSelectDevice.Name = "gbSelectDevice";
            this.gbSelectDevice.Padding = new System.Windows.Forms.Padding(2);
            this.gbSelectDevice.Size = new System.Drawing.Size(395, 84);
            this.gbSelectDevice.TabIndex = 9;
            this.gbSelectDevice.TabStop = false;
            this.gbSelectDevice.Text = "Select Device";
            // 
            // bSwitchMode
            // 
            this.bSwitchMode.Enabled = false;
            this.bSwitchMode.Location = new System.Drawing.Point(62, 44);
            this.bSwitchMode.Name = "bSwitchMode";
            this.bSwitchMode.Size = new System.Drawing.Size(84, 33);
            this.bSwitchMode.TabIndex = 14;
            this.bSwitchMode.Text = "I/O Mode";
            this.bSwitchMode.UseVisualStyleBackColor = true;
            this.bSwitchMode.Click += new System.EventHandler(this.bSwitchMode_Click);
            // 
            // bConnect
            // 
            this.bConnect.Location = new System.Drawing.Point(252, 44);
            this.bConnect.Name = "bConnect";
            this.bConnect.Size = new System.Drawing.Size(89, 33);
            this.bConnect.TabIndex = 13;
            this.bConnect.Text = "Connect";
            this.bConnect.UseVisualStyleBackColor = true;
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // cbComPort
            // 
            this.cbComPort.FormattingEnabled = true;
            this.cbComPort.Location = new System.Drawing.Point(110, 18);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(281, 21);
            this.cbComPort.TabIndex = 12;
            // 
            // lComPort
            // 
            this.lComPort.AutoSize = true;
            this.lComPort.Location = new System.Drawing.Point(11, 21);
            this.lComPort.Name = "lComPort";
            this.lComPort.Size = new System.Drawing.Size(89, 13);
            this.lComPort.TabIndex = 11;
            this.lComPort.Text = "Bluetooth Device";
            // 
            // bwLoadPorts
            // 
            this.bwLoadPorts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadPorts_DoWork);
            this.bwLoadPorts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoadPorts_RunWorkerCompleted);
            // 
            // gettingConnectedToolStripMenuItem
            // 
            this.gettingConnectedToolStripMenuItem.Name = "gettingConnectedToolStripMenuItem";
            this.gettingConnectedToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.gettingConnectedToolStripMenuItem.Text = "Getting Connected...";
            this.gettingConnectedToolStripMenuItem.Click += new System.EventHandler(this.gettingConnectedToolStripMenuItem_Click);
            // 
            // ControlInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 547);
            this.Controls.Add(this.gbSelectDevice);
            this.Controls.Add(this.lComPortWriteError);
            this.Controls.Add(this.gbIoContainer);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.gbSerialContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ControlInterface";
            this.Text = "DT50 Bluetooth Console";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlInterface_FormClosing);
            this.Load += new System.EventHandler(this.ControlInterface_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbIoContainer.ResumeLayout(false);
            this.gbIoContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInput1)).EndInit();
            this.gbSerialContainer.ResumeLayout(false);
            this.gbSerialContainer.PerformLayout();
            this.gbSelectDevice.ResumeLayout(false);
            this.gbSelectDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbIoContainer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbInput0;
        private System.Windows.Forms.PictureBox pbInput1;
        private System.Windows.Forms.GroupBox gbSerialContainer;
        private System.Windows.Forms.CheckBox cbOutput1;
        private System.Windows.Forms.CheckBox cbOutput0;
        private System.Windows.Forms.Button bSendSerial;
        private System.Windows.Forms.TextBox tbSendSerial;
        private System.ComponentModel.BackgroundWorker bwModeSwitch;
        private System.ComponentModel.BackgroundWorker bwSendSerial;
        private System.ComponentModel.BackgroundWorker bwDatamodeReader;
        private System.ComponentModel.BackgroundWorker bwAtModeReader;
        private System.ComponentModel.BackgroundWorker bwSendAt;
        private System.Windows.Forms.Timer tReadInputs;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serialCommSettingsToolStripMenuItem;
        private System.Windows.Forms.Label lComPortWriteError;
        private System.Windows.Forms.GroupBox gbSelectDevice;
        private System.Windows.Forms.ComboBox cbComPort;
        private System.Windows.Forms.Label lComPort;
        private System.Windows.Forms.Button bSwitchMode;
        private System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem closeDT50BluetoothToolStripMenuItem;
        private System.Windows.Forms.RichTextBox lMessageWindow;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbCRLineFeed;
        private System.Windows.Forms.RadioButton rbCarriageReturn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bLoadString;
        private System.Windows.Forms.Button bSpecChar;
        private System.Windows.Forms.Button bSaveString;
        private System.ComponentModel.BackgroundWorker bwLoadPorts;
        private System.Windows.Forms.ToolStripMenuItem cableReplacementWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gettingConnectedToolStripMenuItem;
    }
}
