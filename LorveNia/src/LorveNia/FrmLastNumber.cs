/*
 * A pick-list dialog: a ListBox fills the window, and double-clicking it stores the selected
 * item's value in szNumber and closes the form, so the code that showed the form reads szNumber
 * afterwards. On load it applies the main form's shared font when FrmMain.pbFontChange is set.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Media;

using DevExpress.XtraBars;

using DataGridNetPlus;

using System.Data.SqlClient;

namespace LorveNia
{
    public class FrmLastNumber : Form
    {
        private System.ComponentModel.IContainer components;

        internal ListBox ListBoxLastNumber;

        /// <summary>
        /// Stays empty unless the double-click handler finds a non-null SelectedValue.
        /// </summary>
        public string szNumber = "";

        public FrmLastNumber()
        {
            InitializeComponent();
        }

        private void FrmLastNumber_Load(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange == true)
            {
                // Only the form's direct child controls are walked; controls nested inside them
                // keep their own font.
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Font = FrmMain.pfFont;
                }
            }
        }

        private void ListBoxLastNumber_DoubleClick(object sender, System.EventArgs e)
        {
            object first = ListBoxLastNumber.SelectedValue;
            // A null SelectedValue leaves szNumber unchanged, and the form still closes.
            if (first != null)
            {
                szNumber = ListBoxLastNumber.SelectedValue.ToString();
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ListBoxLastNumber = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            this.ListBoxLastNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBoxLastNumber.FormattingEnabled = true;
            this.ListBoxLastNumber.ItemHeight = 16;
            this.ListBoxLastNumber.Location = new System.Drawing.Point(0, 0);
            this.ListBoxLastNumber.Name = "ListBoxLastNumber";
            this.ListBoxLastNumber.Size = new System.Drawing.Size(190, 284);
            this.ListBoxLastNumber.TabIndex = 0;
            this.ListBoxLastNumber.DoubleClick += new System.EventHandler(this.ListBoxLastNumber_DoubleClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 284);
            this.Controls.Add(this.ListBoxLastNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmLastNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmLastNumber_Load);
            this.ResumeLayout(false);
        }
    }
}
