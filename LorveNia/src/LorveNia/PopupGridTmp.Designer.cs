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
    #region Class PopupGridTmp
    public class PopupDataGridCus : UserControl 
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
            gridControlPDC = new DevExpress.XtraGrid.GridControl();
            gridViewPDC = new DevExpress.XtraGrid.Views.Grid.GridView();
            colMisDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colSheetNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colGoodsCd = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDC)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlPDC
            // 
            this.gridControlPDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPDC.EmbeddedNavigator.Name = "";
            this.gridControlPDC.Location = new System.Drawing.Point(9, 9);
            this.gridControlPDC.MainView = this.gridViewPDC;
            this.gridControlPDC.Name = "GridDataviewPDC";
            this.gridControlPDC.Size = new System.Drawing.Size(524, 254);
            this.gridControlPDC.TabIndex = 0;
            this.gridControlPDC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPDC});
            // 
            // gridViewPDC
            // 
            this.gridViewPDC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMisDate,
            this.colSheetNo,
            this.colGoodsCd});
            this.gridViewPDC.GridControl = this.gridControlPDC;
            this.gridViewPDC.Name = "gridViewPDC";
            this.gridViewPDC.OptionsBehavior.Editable = false;
            this.gridViewPDC.OptionsCustomization.AllowFilter = false;
            this.gridViewPDC.OptionsView.ShowGroupPanel = false;
            // 
            // colMisDate
            // 
            this.colMisDate.Caption = "채움";
            this.colMisDate.FieldName = "MisDate";
            this.colMisDate.Name = "채움";
            this.colMisDate.Visible = true;
            this.colMisDate.VisibleIndex = 0;
            // 
            // colSheetNo
            // 
            this.colSheetNo.Caption = "판매처명";
            this.colSheetNo.FieldName = "SheetNo";
            this.colSheetNo.Name = "판매처명";
            this.colSheetNo.Visible = true;
            this.colSheetNo.VisibleIndex = 1;
            this.colSheetNo.Width = 175;
            // 
            // colGoodsCd
            // 
            this.colGoodsCd.Caption = "사업자번호";
            this.colGoodsCd.FieldName = "GoodsCd";
            this.colGoodsCd.Name = "사업자번호";
            this.colGoodsCd.Visible = true;
            this.colGoodsCd.VisibleIndex = 2;
            this.colGoodsCd.Width = 144;
            // 
            // PopupGridTmp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridControlPDC);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopupGridTmp";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(542, 272);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region 생성자

        public PopupDataGridCus(){
            InitializeComponent();
            
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(this.Size.Width*3, this.Size.Height*3);
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.gridControlPDC.Font = FrmMain.pfFont;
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
    internal DevExpress.XtraGrid.GridControl gridControlPDC;
    internal DevExpress.XtraGrid.Columns.GridColumn colMisDate;
    internal DevExpress.XtraGrid.Columns.GridColumn colSheetNo;
    internal DevExpress.XtraGrid.Columns.GridColumn colGoodsCd;
    internal DevExpress.XtraGrid.Views.Grid.GridView gridViewPDC;
    #endregion
}
#endregion
}
