/*
 * Lists purchase log lots for one item in a read-only grid and hands the lot the user
 * double-clicks back to the caller. The caller creates the form and calls LoadData, which fills
 * the typed dataset table over the shared ODBC connection. The grid binds to a DataView over that
 * table. The Load handler sets translated captions and the grid font. A double-click copies the
 * row's lot number and receive date into public fields and closes the form, while RowCellStyle
 * restyles rows by receive date.
 */
namespace LorveNia
{
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Picker listing one item's unvoided lots with stock left that were received in the last
    /// thirty days; after it closes, the caller reads bSelect, szReference and dtExpiryDate.
    /// </summary>
    public class FrmLotNumber : Form
    {
        private IContainer components;
        private DataView dvPdInvLog;
        private dsInventory dsInventory1;
        private GridColumn dxColLotNumber;
        private GridColumn dxColQtyBal;
        private GridColumn dxColReceiveDate;
        private GeneralPurpose gp = new GeneralPurpose();
        public bool bSelect;
        /// <summary>
        /// Takes the selected row's ReceiveDate, not a separate expiry value; it keeps the
        /// construction-day date until a row with a valid date is double-clicked.
        /// </summary>
        public DateTime dtExpiryDate = DateTime.Today;
        private GridControl dxGLotNo;
        private GridView dxVLotNum;
        public string szDateTime = "";
        public string szReference = "";

        public FrmLotNumber()
        {
            this.InitializeComponent();
            // The lot number column gets its display format from FrmMain.pszNumberF0 once the
            // column exists.
            this.dxColLotNumber.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmLotNumber_Load(object sender, EventArgs e)
        {
            // Replaces the placeholder captions from InitializeComponent with words looked up
            // through FrmMain.GetWord.
            this.dxColLotNumber.Caption = FrmMain.GetWord("pszLotNumber");
            this.dxColQtyBal.Caption = FrmMain.GetWord("pszQtyBal");
            this.dxColReceiveDate.Caption = FrmMain.GetWord("pszReceivedDate");
            FrmMain.SetGridViewFont(this.dxVLotNum);
        }

        /// <summary>
        /// The grid binds to dvPdInvLog, a view over dsInventory1.PurchaseDetailLog that forbids
        /// adding, editing and deleting, and the GridView is also non-editable; each column's
        /// FieldName must match a column name returned by the query in LoadData.
        /// </summary>
        private void InitializeComponent()
        {
            this.dvPdInvLog = new DataView();
            this.dsInventory1 = new dsInventory();
            this.dxGLotNo = new GridControl();
            this.dxVLotNum = new GridView();
            this.dxColLotNumber = new GridColumn();
            this.dxColQtyBal = new GridColumn();
            this.dxColReceiveDate = new GridColumn();
            this.dvPdInvLog.BeginInit();
            this.dsInventory1.BeginInit();
            this.dxGLotNo.BeginInit();
            this.dxVLotNum.BeginInit();
            base.SuspendLayout();
            this.dvPdInvLog.AllowDelete = false;
            this.dvPdInvLog.AllowEdit = false;
            this.dvPdInvLog.AllowNew = false;
            this.dvPdInvLog.Table = this.dsInventory1.PurchaseDetailLog;
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.dxGLotNo.DataSource = this.dvPdInvLog;
            this.dxGLotNo.Dock = DockStyle.Fill;
            this.dxGLotNo.EmbeddedNavigator.Margin = new Padding(4);
            this.dxGLotNo.Location = new Point(0, 0);
            this.dxGLotNo.MainView = this.dxVLotNum;
            this.dxGLotNo.Margin = new Padding(4);
            this.dxGLotNo.Name = "dxGLotNo";
            this.dxGLotNo.Size = new Size(0x1e8, 0x127);
            this.dxGLotNo.TabIndex = 0;
            this.dxGLotNo.ViewCollection.AddRange(new BaseView[] { this.dxVLotNum });
            this.dxGLotNo.DoubleClick += new EventHandler(this.dxGLotNo_DoubleClick);
            this.dxVLotNum.Columns.AddRange(new GridColumn[] { this.dxColLotNumber, this.dxColQtyBal, this.dxColReceiveDate });
            this.dxVLotNum.GridControl = this.dxGLotNo;
            this.dxVLotNum.Name = "dxVLotNum";
            this.dxVLotNum.OptionsBehavior.Editable = false;
            this.dxVLotNum.OptionsView.ShowGroupPanel = false;
            this.dxVLotNum.RowCellStyle += new RowCellStyleEventHandler(this.dxVLotNum_RowCellStyle);
            this.dxColLotNumber.Caption = "dxColLotNumber";
            this.dxColLotNumber.FieldName = "LotNumber";
            this.dxColLotNumber.Name = "dxColLotNumber";
            this.dxColLotNumber.Visible = true;
            this.dxColLotNumber.VisibleIndex = 0;
            this.dxColLotNumber.Width = 0x89;
            this.dxColQtyBal.Caption = "dxColQtyBal";
            this.dxColQtyBal.DisplayFormat.FormatString = "{0:n}";
            this.dxColQtyBal.DisplayFormat.FormatType = FormatType.Numeric;
            this.dxColQtyBal.FieldName = "QtyBalance";
            this.dxColQtyBal.Name = "dxColQtyBal";
            this.dxColQtyBal.Visible = true;
            this.dxColQtyBal.VisibleIndex = 1;
            this.dxColQtyBal.Width = 0x68;
            this.dxColReceiveDate.Caption = "dxColReceiveDate";
            this.dxColReceiveDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.dxColReceiveDate.FieldName = "ReceiveDate";
            this.dxColReceiveDate.ImageAlignment = StringAlignment.Far;
            this.dxColReceiveDate.Name = "dxColReceiveDate";
            this.dxColReceiveDate.Visible = true;
            this.dxColReceiveDate.VisibleIndex = 2;
            this.dxColReceiveDate.Width = 0x68;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1e8, 0x127);
            base.Controls.Add(this.dxGLotNo);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Margin = new Padding(3, 2, 3, 2);
            base.Name = "FrmLotNumber";
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.FrmLotNumber_Load);
            this.dvPdInvLog.EndInit();
            this.dsInventory1.EndInit();
            this.dxGLotNo.EndInit();
            this.dxVLotNum.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills dsInventory1.PurchaseDetailLog, so the bound grid shows the rows without further
        /// binding; only _ItemID and FrmMain.pdDate shape the filter.
        /// </summary>
        public void LoadData(string _ItemID, int _ID)
        {
            OdbcCommand selectCommand = new OdbcCommand();
            selectCommand.Connection = FrmMain.ConnectionStd;
            if (FrmMain.piDatabase == 1)
            {
                selectCommand.CommandText = "SELECT * FROM PurchaseDetailLog WHERE Void=" + FrmMain.pszFalse + " AND ReceiveDate>?  AND QtyBalance>0 ANd ItemID=? ORDER BY ID ASC";
            }
            else
            {
                selectCommand.CommandText = "SELECT * FROM PurchaseDetailLog WHERE Void=" + FrmMain.pszFalse + " AND ReceiveDate>?  AND QtyBalance>0 ANd ItemID=? ORDER BY ID ASC";
            }
            // ODBC parameters bind by position, so they must be added in the order of the '?'
            // marks: date first, then item. The cutoff is exclusive and counts from
            // FrmMain.pdDate, not from today: a pdDate on day 40 keeps rows received after day 10.
            selectCommand.Parameters.Add("ReceiveDate", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-30.0);
            selectCommand.Parameters.Add("ItemID", OdbcType.VarChar).Value = _ItemID;
            // Opens the shared connection only if it is closed, but it is always closed
            // afterwards, even if it was open on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A query failure is shown to the user and leaves the table as it was.
                this.dsInventory1.PurchaseDetailLog.Load(selectCommand.ExecuteReader());
            }
            catch (SystemException exception)
            {
                MessageBox.Show(exception.Message);
            }
            FrmMain.ConnectionStd.Close();
        }

        private void dxGLotNo_DoubleClick(object sender, EventArgs e)
        {
            // Position is -1 when the grid has no rows. The form still sets bSelect and closes, so
            // the caller gets the initial empty reference and today's date.
            int position = base.BindingContext[this.dvPdInvLog].Position;
            // With a valid position, the lot number is read with ToString, so a null cell gives an
            // empty reference.
            if (position != -1)
            {
                this.szReference = this.dvPdInvLog[position]["LotNumber"].ToString();
                try
                {
                    // A null or non-date value fails the cast and keeps the previous dtExpiryDate.
                    this.dtExpiryDate = (DateTime) this.dvPdInvLog[position]["ReceiveDate"];
                }
                catch
                {
                }
            }
            this.bSelect = true;
            base.Close();
        }

        private void dxVLotNum_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = (GridView) sender;
            DateTime today = DateTime.Today;
            // Rows dated before today are greyed and struck through. Values that are not dates
            // fail the cast and keep the default look.
            if (view.GetRowCellValue(e.RowHandle, "ReceiveDate") != null)
            {
                try
                {
                    DateTime compare = (DateTime) view.GetRowCellValue(e.RowHandle, "ReceiveDate");
                    // The local starts as today and is replaced by the cell's date, so the
                    // comparison is the row's ReceiveDate against the current day.
                    today = compare;
                    if (DateTime.Compare(today, DateTime.Today) < 0)
                    {
                        e.Appearance.ForeColor = SystemColors.ControlDark;
                        // A new strikeout Font is built from the cell's current font each time a
                        // matching cell is styled.
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
