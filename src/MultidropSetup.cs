/*
 * Picks a role for the module and hands it to the ControlInterface that opened it. The constructor
 * sets the controls from the current multidrop setting and master address. Set calls setMaster
 * with 1 or 0 from the check box, or setSlave with the address text as typed, then closes. Cancel
 * closes without calling back.
 */
using System;
using System.Windows.Forms;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Cable replacement wizard: makes the module a master, with wireless multidrop on or off, or
    /// a slave of the master at the given address.
    /// </summary>
    public class MultidropSetup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.RadioButton rbMaster;
        private System.Windows.Forms.RadioButton rbSlave;
        private System.Windows.Forms.CheckBox cbMultidrop;
        private System.Windows.Forms.Label lMasterAddress;
        private System.Windows.Forms.TextBox tbMasterAddress;
        private System.Windows.Forms.Button bSet;
        private System.Windows.Forms.Button bCancel;
        private ControlInterface callingForm;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbMaster = new System.Windows.Forms.RadioButton();
            this.rbSlave = new System.Windows.Forms.RadioButton();
            this.cbMultidrop = new System.Windows.Forms.CheckBox();
            this.lMasterAddress = new System.Windows.Forms.Label();
            this.tbMasterAddress = new System.Windows.Forms.TextBox();
            this.bSet = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbMaster
            // 
            this.rbMaster.AutoSize = true;
            this.rbMaster.Location = new System.Drawing.Point(20, 15);
            this.rbMaster.Name = "rbMaster";
            this.rbMaster.Size = new System.Drawing.Size(57, 17);
            this.rbMaster.TabIndex = 0;
            this.rbMaster.Text = "Master";
            this.rbMaster.UseVisualStyleBackColor = true;
            this.rbMaster.CheckedChanged += new System.EventHandler(this.rbMaster_CheckedChanged);
            // 
            // cbMultidrop
            // 
            this.cbMultidrop.AutoSize = true;
            this.cbMultidrop.Location = new System.Drawing.Point(40, 38);
            this.cbMultidrop.Name = "cbMultidrop";
            this.cbMultidrop.Size = new System.Drawing.Size(118, 17);
            this.cbMultidrop.TabIndex = 1;
            this.cbMultidrop.Text = "Wireless Multidrop";
            this.cbMultidrop.UseVisualStyleBackColor = true;
            // 
            // rbSlave
            // 
            this.rbSlave.AutoSize = true;
            this.rbSlave.Location = new System.Drawing.Point(20, 70);
            this.rbSlave.Name = "rbSlave";
            this.rbSlave.Size = new System.Drawing.Size(52, 17);
            this.rbSlave.TabIndex = 2;
            this.rbSlave.Text = "Slave";
            this.rbSlave.UseVisualStyleBackColor = true;
            // 
            // lMasterAddress
            // 
            this.lMasterAddress.AutoSize = true;
            this.lMasterAddress.Location = new System.Drawing.Point(37, 96);
            this.lMasterAddress.Name = "lMasterAddress";
            this.lMasterAddress.Size = new System.Drawing.Size(80, 13);
            this.lMasterAddress.TabIndex = 3;
            this.lMasterAddress.Text = "Master Address";
            // 
            // tbMasterAddress
            // 
            this.tbMasterAddress.Location = new System.Drawing.Point(123, 93);
            this.tbMasterAddress.Name = "tbMasterAddress";
            this.tbMasterAddress.Size = new System.Drawing.Size(140, 20);
            this.tbMasterAddress.TabIndex = 4;
            // 
            // bSet
            // 
            this.bSet.Location = new System.Drawing.Point(40, 130);
            this.bSet.Name = "bSet";
            this.bSet.Size = new System.Drawing.Size(92, 32);
            this.bSet.TabIndex = 5;
            this.bSet.Text = "Set";
            this.bSet.UseVisualStyleBackColor = true;
            this.bSet.Click += new System.EventHandler(this.bSet_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(158, 130);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(92, 32);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // MultidropSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 174);
            this.Controls.Add(this.rbMaster);
            this.Controls.Add(this.cbMultidrop);
            this.Controls.Add(this.rbSlave);
            this.Controls.Add(this.lMasterAddress);
            this.Controls.Add(this.tbMasterAddress);
            this.Controls.Add(this.bSet);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MultidropSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cable Replacement Wizard";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Master starts selected when the module's multidrop setting is not 0, else Slave
        /// </summary>
        public MultidropSetup(ControlInterface callingForm, int multidropSetting, String masterAddress)
        {
            this.callingForm = callingForm;
            InitializeComponent();
            cbMultidrop.Checked = multidropSetting != 0;
            tbMasterAddress.Text = masterAddress;
            // Both radio buttons are set explicitly. For example, a setting of 2 checks Master and
            // the box, while 0 checks Slave and clears the box.
            rbMaster.Checked = multidropSetting != 0;
            rbSlave.Checked = multidropSetting == 0;
            // Master starts unchecked, so a setting of 0 does not change it and raises no
            // CheckedChanged. Calling the handler directly disables the multidrop box in that case
            // too.
            rbMaster_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the box of the chosen role can be edited
        /// </summary>
        private void rbMaster_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbMaster's event is wired. Both radio buttons share the form as container, so
            // checking Slave unchecks Master and still runs this.
            cbMultidrop.Enabled = rbMaster.Checked;
            tbMasterAddress.Enabled = !rbMaster.Checked;
        }

        private void bSet_Click(object sender, EventArgs e)
        {
            if (rbMaster.Checked)
            {
                callingForm.setMaster(cbMultidrop.Checked ? 1 : 0);
            }
            else
            {
                callingForm.setSlave(tbMasterAddress.Text);
            }
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
