/*
 * Shows a list of strings handed in by the caller and reports the user's choice back to the
 * ControlInterface that opened it. The constructor fills the list once. Load and a double-click
 * share one handler that passes the selected text to the caller and closes the dialog. Delete
 * tells the caller which text to drop, then removes that row, so the list stays in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// Lists the saved messages. Load puts the chosen one in the send text box and Delete removes
    /// it from the string store.
    /// </summary>
    public class LoadString : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox lbStrings;
        private System.Windows.Forms.Button bLoad;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Button bCancel;
        private ControlInterface callingForm;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbStrings = new System.Windows.Forms.ListBox();
            this.bLoad = new System.Windows.Forms.Button();
            this.bDelete = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbStrings
            // 
            this.lbStrings.FormattingEnabled = true;
            this.lbStrings.HorizontalScrollbar = true;
            this.lbStrings.Location = new System.Drawing.Point(12, 12);
            this.lbStrings.Name = "lbStrings";
            this.lbStrings.Size = new System.Drawing.Size(300, 173);
            this.lbStrings.TabIndex = 0;
            this.lbStrings.DoubleClick += new System.EventHandler(this.bLoad_Click);
            // 
            // bLoad
            // 
            this.bLoad.Location = new System.Drawing.Point(12, 195);
            this.bLoad.Name = "bLoad";
            this.bLoad.Size = new System.Drawing.Size(92, 32);
            this.bLoad.TabIndex = 1;
            this.bLoad.Text = "Load";
            this.bLoad.UseVisualStyleBackColor = true;
            this.bLoad.Click += new System.EventHandler(this.bLoad_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(116, 195);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(92, 32);
            this.bDelete.TabIndex = 2;
            this.bDelete.Text = "Delete";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(220, 195);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(92, 32);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // LoadString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 239);
            this.Controls.Add(this.lbStrings);
            this.Controls.Add(this.bLoad);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoadString";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load Message";
            this.ResumeLayout(false);

        }
        #endregion

        public LoadString(List<string> strings, ControlInterface callingForm)
        {
            this.callingForm = callingForm;
            InitializeComponent();
            // Items keep the order of the given list. With an empty list, Load and Delete find no
            // selection and do nothing.
            foreach (string saved in strings)
            {
                lbStrings.Items.Add(saved);
            }
        }

        private void bLoad_Click(object sender, EventArgs e)
        {
            if (lbStrings.SelectedItem != null)
            {
                callingForm.overwriteTextBox(lbStrings.SelectedItem.ToString());
                this.Close();
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (lbStrings.SelectedItem != null)
            {
                callingForm.deleteString(lbStrings.SelectedItem.ToString());
                // The caller gets the item's text first. Removing by SelectedIndex then drops
                // exactly the selected row, even if the same text appears more than once.
                lbStrings.Items.RemoveAt(lbStrings.SelectedIndex);
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
