/*
 * Shows a reminder dialog that can turn off either the exit prompt or the save prompt. The
 * constructor localises the texts and applies the shared FrmMain font. The OK button saves the
 * choice to FrmMain.coConfig and clears the matching FrmMain flag, unless "Remind me next time" is
 * checked. The visibility of cboShowMsg, false by default, decides which of the two prompts is
 * affected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace LorveNia
{
    /// <summary>
    /// Reminder box whose OK button can record, under "System Prompt", that a prompt should stop
    /// showing; closing by OK is the only way out since ControlBox is false.
    /// </summary>
    public class FrmMessageBox : Form
    {
        #region Declaration

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OKbtn;
        internal System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.Label MsgLbl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkShowMsg;
        /// <summary>
        /// Because this combo is internal, other code in the assembly can make it visible, which
        /// switches OKbtn_Click to the save-prompt branch.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboShowMsg;

        #endregion

        #region Constructor

        public FrmMessageBox()
        {
            InitializeComponent();

            // Captions go through FrmMain.GetWord, so the designer text is replaced at run time.
            chkShowMsg.Text = FrmMain.GetWord("&Remind me next time");
            MsgLbl.Text = FrmMain.GetWord("Please check before Exit Program");

            // Applied after InitializeComponent, so the shared font overrides the Tahoma fonts set
            // by the designer.
            checkBox1.Font = FrmMain.pfFont;
            chkShowMsg.Font = FrmMain.pfFont;
            cboShowMsg.Font = FrmMain.pfFont;
            MsgLbl.Font = FrmMain.pfFont;
        }

        #endregion


        #region Event Handler

        private void OKbtn_Click(object sender, EventArgs e)
        {
            // A checked box saves nothing and only closes the form.
            if (!chkShowMsg.Checked)
            {
                // The combo's visibility picks which prompt is being turned off: hidden (the
                // designer default) means the exit prompt, shown means the save prompt.
                if (!cboShowMsg.Visible)
                {
                    FrmMain.coConfig.SetValue("Sure Exit", "System Prompt");
                    // Clearing this flag affects the current session as well as the saved setting.
                    FrmMain.pbIsMessageBox = false;
                }
                else
                {
                    FrmMain.coConfig.SetValue("Save Data", "System Prompt");
                    // This flag is the save prompt's counterpart to pbIsMessageBox.
                    FrmMain.pbIsMessageBoxRep = false;
                }
            }
            // OKbtn is also the AcceptButton, so pressing Enter reaches this same close after the
            // same check.
            Close();
        }

        #endregion


        #region System Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessageBox));
            this.OKbtn = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.MsgLbl = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkShowMsg = new System.Windows.Forms.CheckBox();
            this.cboShowMsg = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OKbtn
            // 
            this.OKbtn.Location = new System.Drawing.Point(276, 157);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(102, 34);
            this.OKbtn.TabIndex = 0;
            this.OKbtn.Text = "&OK";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.Color.Red;
            this.checkBox1.Location = new System.Drawing.Point(249, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(190, 24);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // MsgLbl
            // 
            this.MsgLbl.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MsgLbl.Location = new System.Drawing.Point(121, 49);
            this.MsgLbl.Name = "MsgLbl";
            this.MsgLbl.Size = new System.Drawing.Size(464, 100);
            this.MsgLbl.TabIndex = 2;
            this.MsgLbl.Text = resources.GetString("MsgLbl.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // chkShowMsg
            // 
            this.chkShowMsg.AutoSize = true;
            this.chkShowMsg.Location = new System.Drawing.Point(14, 163);
            this.chkShowMsg.Name = "chkShowMsg";
            this.chkShowMsg.Size = new System.Drawing.Size(167, 21);
            this.chkShowMsg.TabIndex = 4;
            this.chkShowMsg.Text = "Remind me ne&xt time";
            this.chkShowMsg.UseVisualStyleBackColor = true;
            // 
            // cboShowMsg
            // 
            this.cboShowMsg.DisplayMember = "TableName";
            this.cboShowMsg.ForeColor = System.Drawing.Color.Blue;
            this.cboShowMsg.FormattingEnabled = true;
            this.cboShowMsg.Location = new System.Drawing.Point(249, 12);
            this.cboShowMsg.Name = "cboShowMsg";
            this.cboShowMsg.Size = new System.Drawing.Size(164, 24);
            this.cboShowMsg.TabIndex = 5;
            this.cboShowMsg.ValueMember = "uID";
            this.cboShowMsg.Visible = false;
            // 
            // FrmMessageBox
            // 
            this.AcceptButton = this.OKbtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(616, 212);
            this.ControlBox = false;
            this.Controls.Add(this.chkShowMsg);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.MsgLbl);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.cboShowMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PelmeDex";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
      
        #endregion

        #endregion
    }
}
