/*
 * A fixed dialog that asks for a new report file name in txtNew, which is internal so other
 * classes in the assembly can read it after the dialog closes. When it is shown with ShowDialog,
 * OK and Cancel close it through their DialogResult values, and Enter presses OK because it is the
 * AcceptButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Media;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraReports;

using System.Data.SqlClient;

namespace LorveNia
{
    public class FrmNewReport : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOK;

        internal System.Windows.Forms.TextBox txtNew;

        private System.Windows.Forms.Label lblNew;

        private System.Windows.Forms.Button btnCancel = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.lblNew = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.btnOK.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(194, 55);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.txtNew.Location = new System.Drawing.Point(157, 22);
            this.txtNew.Name = "txtNew";
            this.txtNew.Size = new System.Drawing.Size(198, 22);
            this.txtNew.TabIndex = 1;
            this.lblNew.AutoEllipsis = false;
            this.lblNew.Location = new System.Drawing.Point(5, 21);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(146, 23);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "新報表檔名稱";
            this.lblNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(280, 55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(373, 94);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmNewReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增報表檔案";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmNewReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This only switches to the wait cursor; the dialog closes with OK because of the button's
        /// DialogResult property.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
