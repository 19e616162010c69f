/*
 * Shows a read-only DevExpress grid of categories, with code, name, sales price and an image
 * column, below a search box, sized for use inside a Popup. Typing in the box sets the filter text
 * of a GridViewFilterHelper over the grid view, and the Down key moves focus from the box into the
 * grid. Windows messages go to the parent Popup first so it can handle resizing.
 */
#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

#endregion

namespace LorveNia
{
	/// <summary>
	/// The class providing a visual template for the Popup.
	/// </summary>
	public class PopupDataGridProd : UserControl
	{
        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraGrid.GridControl gridControl3;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        internal DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        internal DevExpress.XtraGrid.Columns.GridColumn colstaff_image;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private FlowLayoutPanel panel3;
        private Label lblSearch;
        internal TextBox txtSearch;
        private Panel panel2;
        private Panel panel1;
        /// <summary>
        /// Created after InitializeComponent, and fed every change of the search text.
        /// </summary>
        private GridViewFilterHelper _filterHelper;

		#region Defaults

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstaff_image = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl3
            // 
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.Location = new System.Drawing.Point(0, 0);
            this.gridControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridControl3.MainView = this.gridView2;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl3.Size = new System.Drawing.Size(569, 256);
            this.gridControl3.TabIndex = 0;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.EvenRow.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.gridView2.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.colstaff_image});
            this.gridView2.GridControl = this.gridControl3;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowRowSizing = true;
            this.gridView2.OptionsFilter.ShowAllTableValuesInFilterPopup = true;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.RowAutoHeight = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Code";
            this.gridColumn4.FieldName = "Category_Code";
            this.gridColumn4.Name = "Code";
            this.gridColumn4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Name";
            this.gridColumn5.FieldName = "Category_Name";
            this.gridColumn5.Name = "Name";
            this.gridColumn5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 246;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Sales Price";
            this.gridColumn6.DisplayFormat.FormatString = "N2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Sales_Price";
            this.gridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn6.Name = "Sales Price";
            this.gridColumn6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 91;
            // 
            // colstaff_image
            // 
            this.colstaff_image.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colstaff_image.FieldName = "Category_Cd";
            this.colstaff_image.Name = "colstaff_image";
            this.colstaff_image.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colstaff_image.Visible = true;
            this.colstaff_image.VisibleIndex = 3;
            this.colstaff_image.Width = 93;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.CustomHeight = 20;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblSearch);
            this.panel3.Controls.Add(this.txtSearch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(569, 36);
            this.panel3.TabIndex = 7;
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(3, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(171, 26);
            this.lblSearch.TabIndex = 5;
            this.lblSearch.Text = "lblSearch";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(180, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(288, 26);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(9, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(569, 292);
            this.panel2.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridControl3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(569, 256);
            this.panel1.TabIndex = 8;
            // 
            // PopupDataGridProd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopupDataGridProd";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(587, 310);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PopupDataGridProd()
		{
            this.InitializeComponent();
			// The designed size, 587 by 310, becomes the minimum, and three times it, 1761 by 930,
			// the maximum for resizing.
			this.MinimumSize = this.Size;
			this.MaximumSize = new Size(this.Size.Width * 3, this.Size.Height * 3);
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;

            gridControl3.Font = FrmMain.pfFont; //Added on 2013-01-05 for displaying non-ascii fonts           

            //Addedd for filtering
            _filterHelper = new GridViewFilterHelper(this.gridView2);

            //Addeed for multilingual
            lblSearch.Text = FrmMain.GetWord("search");
		}
		#endregion

		#region WndProc
		/// <summary>
		/// Processes Windows messages.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		protected override void WndProc(ref Message m)
		{
			// The control must sit directly in a Popup; any other parent makes the cast null and
			// this call throw.
			if ((this.Parent as Popup).ProcessResizing(ref m))
			{
				return;
			}
			base.WndProc(ref m);
		}
		#endregion

        //Added for search
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            _filterHelper.ActiveFilter = txtSearch.Text;
        }
        //Added for down arrow
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets the user leave the search box for the filtered rows without using the mouse.
            if (e.KeyCode == Keys.Down)
            {
                gridView2.Focus();
            }
        }
	}
}
