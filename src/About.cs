/*
 * Shows a fixed-size, always-on-top dialog with an image, product text and a web link. The
 * constructor overwrites the designer's placeholder version text with the version string from the
 * project resources. The OK button closes the form, and clicking the link marks it visited and
 * opens a web page through the shell.
 */
using System;
using System.Windows.Forms;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Window prompt for software about with close button
    /// </summary>
    public class About : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button bOk;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lProductName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel llWebsiteLink;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true, meaning Dispose was
            // called directly rather than from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.bOk = new System.Windows.Forms.Button();
            this.lVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lProductName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.llWebsiteLink = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(102, 243);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 34);
            this.bOk.TabIndex = 0;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(99, 106);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(72, 13);
            this.lVersion.TabIndex = 2;
            this.lVersion.Text = "Version: 1.0.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "©2014 Example Devices";
            // 
            // lProductName
            // 
            this.lProductName.AutoSize = true;
            this.lProductName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lProductName.Location = new System.Drawing.Point(50, 90);
            this.lProductName.Name = "lProductName";
            this.lProductName.Size = new System.Drawing.Size(175, 16);
            this.lProductName.TabIndex = 4;
            this.lProductName.Text = "DT50 Bluetooth Console";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(30, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(242, 64);
            this.label2.TabIndex = 5;
            this.label2.Text = "This program was designed for use with the Example Devices DT50 Bluetooth Gat" +
    "eway. For more information, please call 555-0100 or visit our website";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // llWebsiteLink
            // 
            this.llWebsiteLink.AutoSize = true;
            this.llWebsiteLink.LinkArea = new System.Windows.Forms.LinkArea(0, 16);
            this.llWebsiteLink.Location = new System.Drawing.Point(89, 218);
            this.llWebsiteLink.Name = "llWebsiteLink";
            this.llWebsiteLink.Size = new System.Drawing.Size(100, 13);
            this.llWebsiteLink.TabIndex = 6;
            this.llWebsiteLink.TabStop = true;
            this.llWebsiteLink.Text = "www.vendor.example";
            this.llWebsiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWebsiteLink_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(102, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 289);
            this.Controls.Add(this.llWebsiteLink);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public About()
        {
            InitializeComponent();
            // Keeps the dialog above other windows so it cannot be hidden behind them.
            this.TopMost = true;
            // This has to follow InitializeComponent, which sets the label to a fixed placeholder
            // text.
            lVersion.Text = "Version: " + global::DT50_Windows_Controller.Properties.Resources.Version;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void llWebsiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Setting LinkVisited switches the link to its visited color before the browser is
            // launched.
            llWebsiteLink.LinkVisited = true;
            // Navigate to a URL.
            System.Diagnostics.Process.Start("http://www.vendor.example/products/industrial-networking-wireless/wireless-lan-gateways/bluetooth-and-wireless-lan-serial-gateway-io-dt50/");
        }
    }
}
