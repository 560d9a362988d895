using System;
using System.Windows.Forms;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Small window shown while the Bluetooth ports, device names and saved messages load
    /// </summary>
    public class PleaseWaitForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lPleaseWait;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lPleaseWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lPleaseWait
            // 
            this.lPleaseWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lPleaseWait.Name = "lPleaseWait";
            this.lPleaseWait.TabIndex = 0;
            this.lPleaseWait.Text = "Searching for Bluetooth devices, please wait...";
            this.lPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PleaseWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 61);
            this.ControlBox = false;
            this.Controls.Add(this.lPleaseWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PleaseWaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please Wait";
            this.ResumeLayout(false);

        }
        #endregion

        public PleaseWaitForm()
        {
            InitializeComponent();
        }
    }
}
