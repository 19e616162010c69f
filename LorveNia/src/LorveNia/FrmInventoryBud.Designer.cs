namespace LorveNia
{
    public partial class FrmInventoryBud : MDIForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 这是设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryBud));
            this.dsAccount1 = new dsAccount();
            this.dsStock1 = new dsInventory();
            this.AccPeriod_view = new System.Data.DataView();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.dsCommon1 = new dsCommon();
            this.dvMiscTable = new System.Data.DataView();
            this.pPanel = new LorveNia.AccPanel();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmdCode = new System.Windows.Forms.Button();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.splitContainer1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tvPelmeDex = new System.Windows.Forms.TreeView();
            this.gcWarehouse = new DevExpress.XtraGrid.GridControl();
            this.gvWarehouse = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dvProductsBal = new System.Data.DataView();
            this.dvPriceList = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStock1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccPeriod_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).BeginInit();
            this.pPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvProductsBal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPriceList)).BeginInit();
            this.SuspendLayout();
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsStock1
            // 
            this.dsStock1.DataSetName = "dsInventory";
            this.dsStock1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsStock1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // AccPeriod_view
            // 
            this.AccPeriod_view.AllowDelete = false;
            this.AccPeriod_view.AllowNew = false;
            this.AccPeriod_view.Table = this.dsAccount1.AccPeriod;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvMiscTable
            // 
            this.dvMiscTable.AllowDelete = false;
            this.dvMiscTable.AllowEdit = false;
            this.dvMiscTable.AllowNew = false;
            this.dvMiscTable.Sort = "serial_no";
            this.dvMiscTable.Table = this.dsCommon1.MiscTable;
            // 
            // pPanel
            // 
            this.pPanel.Controls.Add(this.lblCode);
            this.pPanel.Controls.Add(this.cmdCode);
            this.pPanel.Controls.Add(this.txtCode);
            this.pPanel.Controls.Add(this.lblName);
            this.pPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPanel.Location = new System.Drawing.Point(0, 0);
            this.pPanel.Name = "pPanel";
            this.pPanel.Size = new System.Drawing.Size(775, 52);
            this.pPanel.TabIndex = 9;
            // 
            // lblCode
            // 
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblCode.Location = new System.Drawing.Point(178, 14);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(408, 24);
            this.lblCode.TabIndex = 7;
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdCode
            // 
            this.cmdCode.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.cmdCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cmdCode.Location = new System.Drawing.Point(602, 12);
            this.cmdCode.MinimumSize = new System.Drawing.Size(0, 24);
            this.cmdCode.Name = "cmdCode";
            this.cmdCode.Size = new System.Drawing.Size(115, 26);
            this.cmdCode.TabIndex = 4;
            this.cmdCode.Text = "cmdCode";
            this.cmdCode.UseVisualStyleBackColor = false;
            this.cmdCode.Click += new System.EventHandler(this.Button_Click);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(442, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(144, 26);
            this.txtCode.TabIndex = 5;
            this.txtCode.TabStop = false;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCode.Visible = false;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblName.Location = new System.Drawing.Point(14, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(402, 24);
            this.lblName.TabIndex = 6;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 52);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvPelmeDex);
            this.splitContainer1.Panel1.Text = "Panel1";
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gcWarehouse);
            this.splitContainer1.Panel2.Text = "Panel2";
            this.splitContainer1.Size = new System.Drawing.Size(775, 374);
            this.splitContainer1.SplitterPosition = 416;
            this.splitContainer1.TabIndex = 10;
            this.splitContainer1.Text = "splitContainer1";
            // 
            // tvPelmeDex
            // 
            this.tvPelmeDex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPelmeDex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tvPelmeDex.Location = new System.Drawing.Point(0, 0);
            this.tvPelmeDex.Name = "tvPelmeDex";
            this.tvPelmeDex.Size = new System.Drawing.Size(416, 374);
            this.tvPelmeDex.TabIndex = 1;
            this.tvPelmeDex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPelmeDex_AfterSelect);
            // 
            // gcWarehouse
            // 
            this.gcWarehouse.DataSource = this.AccPeriod_view;
            this.gcWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWarehouse.Location = new System.Drawing.Point(0, 0);
            this.gcWarehouse.MainView = this.gvWarehouse;
            this.gcWarehouse.Name = "gcWarehouse";
            this.gcWarehouse.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.gcWarehouse.Size = new System.Drawing.Size(353, 374);
            this.gcWarehouse.TabIndex = 7;
            this.gcWarehouse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWarehouse});
            // 
            // gvWarehouse
            // 
            this.gvWarehouse.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.quantity,
            this.TotalCost});
            this.gvWarehouse.GridControl = this.gcWarehouse;
            this.gvWarehouse.Name = "gvWarehouse";
            this.gvWarehouse.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvWarehouse.OptionsView.ShowFooter = true;
            this.gvWarehouse.OptionsView.ShowGroupPanel = false;
            // 
            // quantity
            // 
            this.quantity.AppearanceCell.Options.UseTextOptions = true;
            this.quantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.quantity.Caption = "quantity";
            this.quantity.FieldName = "period";
            this.quantity.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.quantity.Name = "quantity";
            this.quantity.OptionsColumn.AllowFocus = false;
            this.quantity.Visible = true;
            this.quantity.VisibleIndex = 0;
            this.quantity.Width = 178;
            // 
            // TotalCost
            // 
            this.TotalCost.AppearanceCell.Options.UseTextOptions = true;
            this.TotalCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TotalCost.Caption = "TotalCost";
            this.TotalCost.ColumnEdit = this.repositoryItemTextEdit1;
            this.TotalCost.DisplayFormat.FormatString = "{0:n2}";
            this.TotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TotalCost.FieldName = "AnnBudget";
            this.TotalCost.Name = "TotalCost";
            this.TotalCost.SummaryItem.DisplayFormat = "{0}";
            this.TotalCost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.TotalCost.Visible = true;
            this.TotalCost.VisibleIndex = 1;
            this.TotalCost.Width = 183;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit1_EditValueChanged);
            this.repositoryItemTextEdit1.Leave += new System.EventHandler(this.repositoryItemTextEdit1_Leave);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // dvProductsBal
            // 
            this.dvProductsBal.Sort = "stock_id";
            this.dvProductsBal.Table = this.dsStock1.InventoryBudget;
            // 
            // dvPriceList
            // 
            this.dvPriceList.Table = this.dsStock1.InventoryBudget;
            // 
            // FrmInventoryBud
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(775, 426);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "01.09.02.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventoryBud";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "30117";
            this.Text = "AnnBudget";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmKeyAsset_Closing);
            this.Load += new System.EventHandler(this.FrmKeyAsset_Load);
            this.Shown += new System.EventHandler(this.FrmInventoryBud_SizeChanged);
            this.BackColorChanged += new System.EventHandler(this.FrmKeyAsset_BackColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AccForm_Paint);
            this.Enter += new System.EventHandler(this.FrmInventoryBud_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStock1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccPeriod_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).EndInit();
            this.pPanel.ResumeLayout(false);
            this.pPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvProductsBal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPriceList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
