/*
 * Hosts a resizable popup panel holding a three-column grid, with size limits from its designed
 * size up to triple that. Window messages go first to the parent Popup's resize handling. Whenever
 * the grid resizes or changes visibility, the first two columns are scaled to the grid width and
 * the last column fills what remains, using a row count read from Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public class PopupDataGrid : UserControl
    {
        private IContainer components;
        internal DataGridNetPlus.DataGridNetPlus dgList;
        internal DataGridNetPlus.DataGridNetPlusTableStyle dgTStyle;
        internal DataGridTextBoxColumn dgcCode;
        internal DataGridTextBoxColumn dgcName;
        internal DataGridTextBoxColumn dgcRem;

        public PopupDataGrid()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the minimum is the designed 602x247 and the
            // maximum is 1806x741.
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(Size.Width * 3, Size.Height * 3);
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            dgList.Font = FrmMain.pfFont;
        }

        protected override void WndProc(ref Message m)
        {
            // When the parent Popup handles the message, the base processing is skipped.
            if ((Parent as Popup).ProcessResizing(ref m))
                return;
            base.WndProc(ref m);
        }

        private void DgList_Resize(object e, System.EventArgs g)
        {
            AdjustColumnWidths();
        }

        private void DgList_VisibleChanged(object e, System.EventArgs g)
        {
            AdjustColumnWidths();
        }

        private void AdjustColumnWidths()
        {
            // Scales against a 526-pixel reference width, so a 1052-pixel grid gives widths 240
            // and 275*2=550.
            dgcCode.Width = dgList.ClientSize.Width * 120 / 526;
            dgcName.Width = dgList.ClientSize.Width * 275 / 526;
            int rowCount = 0;
            int colWidth = 0, sumColWidth = 0, rowHeigth = 0, n_row = 0, n_col = 3;
            try
            {
                // A missing or unparsable Tag leaves rowCount at 0, which counts as fitting
                // without scrolling.
                rowCount = int.Parse(this.Tag.ToString());
            }
            catch
            {
            }
            colWidth = dgList.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 5;
            rowHeigth = dgTStyle.PreferredRowHeight;
            // Estimated visible rows: the height minus one header row, divided by row height plus
            // a 2-pixel gap.
            n_row = (dgList.Height - rowHeigth) / (dgTStyle.PreferredRowHeight + 2);
            for (int i = 0; i < n_col - 1; i++)
            {
                sumColWidth += dgTStyle.GridColumnStyles[i].Width;
            }
            // When all rows fit, no scrollbar shows, so the last column also takes the scrollbar's
            // width.
            if (rowCount < n_row)
            {
                dgTStyle.GridColumnStyles[n_col - 1].Width = colWidth - sumColWidth + SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                if (sumColWidth < colWidth)
                {
                    dgTStyle.GridColumnStyles[n_col - 1].Width = colWidth - sumColWidth;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.dgList = new DataGridNetPlus.DataGridNetPlus();
            this.dgTStyle = new DataGridNetPlus.DataGridNetPlusTableStyle();
            this.dgcCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcRem = new System.Windows.Forms.DataGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgList
            // 
            this.dgList.CaptionVisible = false;
            this.dgList.DataMember = "";
            this.dgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgList.EnterNormal = false;
            this.dgList.EnterToNext = false;
            this.dgList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgList.Location = new System.Drawing.Point(9, 9);
            this.dgList.Name = bv.axad(4247);
            this.dgList.Size = new System.Drawing.Size(584, 229);
            this.dgList.TabIndex = 0;
            this.dgList.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgTStyle});
            this.dgList.UpDownKey = true;
            this.dgList.VertScrollBars = false;
            this.dgList.VisibleChanged += new System.EventHandler(this.DgList_VisibleChanged);
            this.dgList.Resize += new System.EventHandler(this.DgList_Resize);
            // 
            // dgTStyle
            // 
            this.dgTStyle.DataGrid = this.dgList;
            this.dgTStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcCode,
            this.dgcName,
            this.dgcRem});
            this.dgTStyle.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.dgTStyle.HeaderForeColor = System.Drawing.SystemColors.Control;
            this.dgTStyle.RowHeadersVisible = false;
            // 
            // dgcCode
            // 
            this.dgcCode.Format = "";
            this.dgcCode.FormatInfo = null;
            this.dgcCode.MappingName = bv.axad(4542);
            this.dgcCode.NullText = "";
            this.dgcCode.Width = 75;
            // 
            // dgcName
            // 
            this.dgcName.Format = "";
            this.dgcName.FormatInfo = null;
            this.dgcName.MappingName = bv.axad(4525);
            this.dgcName.NullText = "";
            this.dgcName.Width = 150;
            // 
            // dgcRem
            // 
            this.dgcRem.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dgcRem.Format = "";
            this.dgcRem.FormatInfo = null;
            this.dgcRem.MappingName = bv.axad(4160);
            this.dgcRem.NullText = "";
            this.dgcRem.Width = 90;
            // 
            // PopupDataGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.dgList);
            this.dgList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular,
   System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = bv.axad(719427);
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(602, 247);
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
