/*
 * A user control that hosts a two-column data grid (Code and Desc) and re-fits its column widths
 * whenever the grid is resized or its visibility changes. Window messages are first offered to the
 * parent Popup, which can consume resize messages. The control's Tag may hold a row count that
 * decides whether the second column also takes the space of a vertical scroll bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	public class PopupDataGridAC : UserControl
	{
        private IContainer components;
        internal DataGridNetPlus.DataGridNetPlus grd;
        internal DataGridNetPlus.DataGridNetPlusTableStyle grdtbl;
        internal DataGridTextBoxColumn colCode;
        internal DataGridTextBoxColumn colDesc;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grd = new DataGridNetPlus.DataGridNetPlus();
            this.grdtbl = new DataGridNetPlus.DataGridNetPlusTableStyle();
            this.colCode = new DataGridTextBoxColumn();
            this.colDesc = new DataGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.grd.CaptionVisible = false;
            this.grd.DataMember = "";
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.EnterNormal = false;
            this.grd.EnterToNext = false;
            this.grd.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grd.Location = new System.Drawing.Point(9, 9);
            this.grd.Name = "grd";
            this.grd.Size = new System.Drawing.Size(452, 202);
            this.grd.TabIndex = 0;
            this.grd.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.grdtbl });
            this.grd.UpDownKey = true;
            this.grd.VertScrollBars = false;
            this.grd.VisibleChanged += new System.EventHandler(this.grd_VisibleChanged);
            this.grd.Resize += new System.EventHandler(this.PopupDataGridAC_Resize);
            // 
            // grdtbl
            // 
            this.grdtbl.DataGrid = this.grd;
            this.grdtbl.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {this.colCode,this.colDesc});
            this.grdtbl.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.grdtbl.HeaderForeColor = System.Drawing.SystemColors.Control;
            this.grdtbl.RowHeadersVisible = false;
            // 
            // colCode
            // 
            this.colCode.Format = "";
            this.colCode.FormatInfo = null;
            this.colCode.MappingName = "Code";
            this.colCode.NullText = "";
            this.colCode.Width = 75;
            // 
            // colDesc
            // 
            this.colDesc.Format = "";
            this.colDesc.FormatInfo = null;
            this.colDesc.MappingName = "Desc";
            this.colDesc.NullText = "";
            this.colDesc.Width = 150;
            // 
            // PopupDataGridAC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grd);
            this.Font = new System.Drawing.Font("Times New Roman", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopupDataGridAC";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(470, 220);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);

        }

        public PopupDataGridAC()
        {
            this.InitializeComponent();
            this.MinimumSize = this.Size;
            // Minimum is the designer size of 470x220, and maximum is three times that, 1410x660.
            this.MaximumSize = new Size(this.Size.Width * 3, this.Size.Height * 3);
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            grd.Font = FrmMain.pfFont;
        }

        protected override void WndProc(ref Message m)
        {
            // When the parent Popup reports it handled the message, base processing is skipped.
            if ((this.Parent as Popup).ProcessResizing(ref m))
                return;
            base.WndProc(ref m);
        }

        private void PopupDataGridAC_Resize(object sender, EventArgs e)
        {
            setColumns();
        }

        private void setColumns()
        {
            int Maximum_Possible_Width = 470;
            int minimum_height = 0;

            // The first column keeps a 120/470 share of the client width, so a client width of 235
            // gives 60.
            colCode.Width = this.grd.ClientSize.Width * 120 / Maximum_Possible_Width;

            // Compute the maximum width of the SECOND column so that the grid does
            // not show the horizontal scroll bar.
            int columnsWidth = 0;
            int tsWidth = this.grd.ClientSize.Width - SystemInformation.VerticalScrollBarWidth-5;
            int prefRowHeight = grdtbl.PreferredRowHeight;
            // Counts the rows that fit below the header row, with each row taking its preferred
            // height plus 2.
            int possibleNumRows = (this.grd.Height-prefRowHeight) / (grdtbl.PreferredRowHeight + 2);
            var numColumns = 2;
            try
            {
                // A missing or non-numeric Tag leaves the count at 0.
                minimum_height = int.Parse(this.Tag.ToString());
            }
            catch { }
            // Determine the widths of the 1st to next to last column only.
            for (int i = 0; i < numColumns - 1; ++i)
            {
                columnsWidth += grdtbl.GridColumnStyles[i].Width;
            }

            if(minimum_height < possibleNumRows)
            {
                // When fewer rows than fit are expected, no vertical scroll bar is needed, so its
                // width is added back to the last column.
                grdtbl.GridColumnStyles[numColumns - 1].Width = tsWidth - columnsWidth + SystemInformation.VerticalScrollBarWidth;
            }
            else if (columnsWidth < tsWidth)
            {
                // If the earlier columns already fill the width, the last column keeps its width.
                grdtbl.GridColumnStyles[numColumns - 1].Width = tsWidth - columnsWidth;
            }
        }

        private void grd_VisibleChanged(object sender, EventArgs e)
        {
            setColumns();
        }
	}
}
