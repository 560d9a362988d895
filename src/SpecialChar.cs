/*
 * Lists control characters as two hex digits plus a name, and hands the chosen one to the
 * ControlInterface that opened it. The constructor builds the list from CONTROL_NAMES, whose index
 * is the code, adds 7F by hand and selects the first item. Insert and a double-click share one
 * handler that appends the escape through appendToTextbox. The dialog stays open after each
 * insert, so several characters can be added before Close.
 */
using System;
using System.Windows.Forms;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Lists the ASCII control characters by name. Insert appends the chosen one to the send text
    /// box as a "&lt;XX&gt;" hex escape, which SerialMessage turns into the byte when it is sent.
    /// </summary>
    public class SpecialChar : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox lbChars;
        private System.Windows.Forms.Button bInsert;
        private System.Windows.Forms.Button bClose;
        private ControlInterface callingForm;

        /// <summary>
        /// Names of the codes 00 to 1F, in code order; 7F (DEL) follows them in the list
        /// </summary>
        private static readonly string[] CONTROL_NAMES = {
            "NUL (Null)", "SOH (Start of Heading)", "STX (Start of Text)", "ETX (End of Text)",
            "EOT (End of Transmission)", "ENQ (Enquiry)", "ACK (Acknowledge)", "BEL (Bell)",
            "BS (Backspace)", "HT (Horizontal Tab)", "LF (Line Feed)", "VT (Vertical Tab)",
            "FF (Form Feed)", "CR (Carriage Return)", "SO (Shift Out)", "SI (Shift In)",
            "DLE (Data Link Escape)", "DC1 (Device Control 1 / XON)", "DC2 (Device Control 2)", "DC3 (Device Control 3 / XOFF)",
            "DC4 (Device Control 4)", "NAK (Negative Acknowledge)", "SYN (Synchronous Idle)", "ETB (End of Transmission Block)",
            "CAN (Cancel)", "EM (End of Medium)", "SUB (Substitute)", "ESC (Escape)",
            "FS (File Separator)", "GS (Group Separator)", "RS (Record Separator)", "US (Unit Separator)" };

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbChars = new System.Windows.Forms.ListBox();
            this.bInsert = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbChars
            // 
            this.lbChars.FormattingEnabled = true;
            this.lbChars.Location = new System.Drawing.Point(12, 12);
            this.lbChars.Name = "lbChars";
            this.lbChars.Size = new System.Drawing.Size(260, 225);
            this.lbChars.TabIndex = 0;
            this.lbChars.DoubleClick += new System.EventHandler(this.bInsert_Click);
            // 
            // bInsert
            // 
            this.bInsert.Location = new System.Drawing.Point(37, 247);
            this.bInsert.Name = "bInsert";
            this.bInsert.Size = new System.Drawing.Size(92, 32);
            this.bInsert.TabIndex = 1;
            this.bInsert.Text = "Insert";
            this.bInsert.UseVisualStyleBackColor = true;
            this.bInsert.Click += new System.EventHandler(this.bInsert_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(155, 247);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(92, 32);
            this.bClose.TabIndex = 2;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // SpecialChar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 291);
            this.Controls.Add(this.lbChars);
            this.Controls.Add(this.bInsert);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SpecialChar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Special Characters";
            this.ResumeLayout(false);

        }
        #endregion

        public SpecialChar(ControlInterface callingForm)
        {
            this.callingForm = callingForm;
            InitializeComponent();
            for (int code = 0; code < CONTROL_NAMES.Length; code++)
            {
                // X2 gives two uppercase hex digits, so index 13 becomes "0D  CR (Carriage
                // Return)". This fixed width is what lets the insert handler cut off the first two
                // characters.
                lbChars.Items.Add(code.ToString("X2") + "  " + CONTROL_NAMES[code]);
            }
            lbChars.Items.Add("7F  DEL (Delete)");
            // Selecting the first item lets Insert work at once; with no other pick it adds <00>.
            lbChars.SelectedIndex = 0;
        }

        /// <summary>
        /// Each item starts with its two hex digits, which become the escape
        /// </summary>
        private void bInsert_Click(object sender, EventArgs e)
        {
            if (lbChars.SelectedItem != null)
            {
                // For the item "1B  ESC (Escape)" this appends "<1B>". The text box is added to,
                // not overwritten.
                callingForm.appendToTextbox("<" + lbChars.SelectedItem.ToString().Substring(0, 2) + ">");
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
