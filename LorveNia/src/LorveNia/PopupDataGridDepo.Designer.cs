namespace LorveNia {
    #region using

    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Security;
    using System.Runtime.ConstrainedExecution;
    #endregion
    #region Class PopupDataGridDepo
    public class PopupDataGridDepo : UserControl 
    {
        
        #region #Region -> Dispose
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region #Region -> Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            gridControlDPD = new DevExpress.XtraGrid.GridControl();
            gridViewDPD = new DevExpress.XtraGrid.Views.Grid.GridView();
            colChk = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colCusName = new DevExpress.XtraGrid.Columns.GridColumn();
            colCoName = new DevExpress.XtraGrid.Columns.GridColumn();
            colRepName = new DevExpress.XtraGrid.Columns.GridColumn();
            colMinRemain = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemain = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();

            // gridControlDPD
            this.gridControlDPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDPD.Location = new System.Drawing.Point(9, 9);
            this.gridControlDPD.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridControlDPD.MainView = this.gridViewDPD;
            this.gridControlDPD.Name = "GridDataviewPDC";
            this.gridControlDPD.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1});
            this.gridControlDPD.Size = new System.Drawing.Size(452, 210);
            this.gridControlDPD.TabIndex = 0;
            this.gridControlDPD.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewDPD});

            // gridViewDPD
            this.gridViewDPD.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colChk,
			this.colCusName,
			this.colCoName,
			this.colRepName,
			this.colMinRemain,
			this.colRemain});
            this.gridViewDPD.GridControl = this.gridControlDPD;
            this.gridViewDPD.Name = "gridViewPDC";
            this.gridViewDPD.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewDPD.OptionsCustomization.AllowGroup = false;
            this.gridViewDPD.OptionsCustomization.AllowRowSizing = true;
            this.gridViewDPD.OptionsFilter.ShowAllTableValuesInFilterPopup = true;
            this.gridViewDPD.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewDPD.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDPD.OptionsView.RowAutoHeight = true;
            this.gridViewDPD.OptionsView.ShowGroupPanel = false;
            // 
            // colChk
            // 
            this.colChk.Caption = "채움";
            this.colChk.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colChk.FieldName = "Chk";
            this.colChk.Name = "채움";
            this.colChk.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colChk.Visible = true;
            this.colChk.VisibleIndex = 0;
            this.colChk.Width = 61;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // colCusName
            // 
            this.colCusName.Caption = "판매처명";
            this.colCusName.FieldName = "cus_name";
            this.colCusName.Name = "판매처명";
            this.colCusName.OptionsColumn.AllowEdit = false;
            this.colCusName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCusName.Visible = true;
            this.colCusName.VisibleIndex = 1;
            this.colCusName.Width = 87;
            // 
            // colCoName
            // 
            this.colCoName.Caption = "사업자번호";
            this.colCoName.FieldName = "co_name";
            this.colCoName.Name = "사업자번호";
            this.colCoName.OptionsColumn.AllowEdit = false;
            this.colCoName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCoName.Visible = true;
            this.colCoName.VisibleIndex = 2;
            this.colCoName.Width = 136;
            // 
            // colRepName
            // 
            this.colRepName.Caption = "rep_name";
            this.colRepName.FieldName = "rep_name";
            this.colRepName.Name = "rep_name";
            this.colRepName.OptionsColumn.AllowEdit = false;
            this.colRepName.Visible = true;
            this.colRepName.VisibleIndex = 3;
            this.colRepName.Width = 81;
            // 
            // colMinRemain
            // 
            this.colMinRemain.Caption = "은행명";
            this.colMinRemain.DisplayFormat.FormatString = "n0";
            this.colMinRemain.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMinRemain.FieldName = "MinMC";
            this.colMinRemain.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colMinRemain.Name = "은행명";
            this.colMinRemain.OptionsColumn.AllowEdit = false;
            this.colMinRemain.Visible = true;
            this.colMinRemain.VisibleIndex = 4;
            this.colMinRemain.Width = 66;
            // 
            // colRemain
            // 
            this.colRemain.Caption = "금액";
            this.colRemain.DisplayFormat.FormatString = "n0";
            this.colRemain.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRemain.FieldName = "Remain";
            this.colRemain.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRemain.Name = "금액";
            this.colRemain.Width = 47;

            // PopupGridDepo
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridControlDPD);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopupGridDepo";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(470, 228);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

    #endregion
    #region 생성자

        public PopupDataGridDepo(){
            InitializeComponent();
            
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(this.Size.Width*3, this.Size.Height*3);
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.gridControlDPD.Font = FrmMain.pfFont;
        }

    #endregion
    #region 이벤트

        protected override void WndProc(ref Message m){
            if((this.Parent as Popup).ProcessResizing(ref m)) return;
            base.WndProc(ref m);
        }

    #endregion
    #region 리더 , 쿼리 , 폼 전역변수

        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraGrid.GridControl gridControlDPD;
        internal DevExpress.XtraGrid.Columns.GridColumn colChk;
        internal DevExpress.XtraGrid.Columns.GridColumn colCusName;
        internal DevExpress.XtraGrid.Columns.GridColumn colCoName;
        internal DevExpress.XtraGrid.Views.Grid.GridView gridViewDPD;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemain;
        internal DevExpress.XtraGrid.Columns.GridColumn colRepName;
        internal DevExpress.XtraGrid.Columns.GridColumn colMinRemain;
    #endregion
}
#endregion
}
