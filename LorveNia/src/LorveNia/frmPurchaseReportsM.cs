/*
 * Shows purchase reports for a chosen date range in a single grid. The user picks one of three
 * report types in cbRep; the form then queries the database into typed datasets, binds a DataView
 * and switches the grid to the view built for that type. Load sets up the commands, builds the
 * lookup lists from the word and location tables, adds the report names and creates the two date
 * parameters that every report query reuses. Changing the report or clicking the button calls
 * Session1, which picks Session2 or Session3 by database kind. Toolbar actions arrive as pairs of
 * back colour changes. Grid layouts are kept in memory streams and in the registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Globalization;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;

using LorveNia;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    /// <summary>
    /// A child window of the main form. The connection, number formats, word lookup, toolbar choice
    /// and maximise state are all read from or written to static members of FrmMain rather than
    /// passed in, so the form shares that state with the rest of the application.
    /// </summary>
    public class FrmPurchaseReportsM : MDIForm
    {
        /// <summary>
        /// Every command this form runs comes from GetCommand on this object, and both date
        /// parameters are added through its SetParameter.
        /// </summary>
        DbProviderClass ppDbFoxPro = new DbProviderClass();
        /// <summary>
        /// Used only inside Load, for the word table read and the location read. After Load it is
        /// not executed again.
        /// </summary>
        System.Data.Common.DbCommand dbcmd;
        /// <summary>
        /// Shared by every report query. Its two parameters are created once in
        /// SetCommandParameters. Each report then changes only CommandText and the parameter
        /// values, so the same start and end dates travel with each query of a run.
        /// </summary>
        System.Data.Common.DbCommand dbcmdOt;
        /// <summary>
        /// Created in the constructor before LoadLabel runs, because LoadLabel attaches the button
        /// tooltip through it. Calling LoadLabel first would hit a null reference.
        /// </summary>
        ToolTip toolTip1;
        /// <summary>
        /// The form's colour as it stands at the end of Load. BackColorChanged puts this value back
        /// after each toolbar signal.
        /// </summary>
        Color bcolor;
        /// <summary>
        /// Records which half of a toolbar colour-change pair was seen last. False means the next
        /// change only arms the flag; true means the next change runs the chosen action.
        /// </summary>
        bool bColorActive = false;
        /// <summary>
        /// Read only by cbRep_SelectedIndexChanged. button1_Click calls Session1 without checking
        /// it.
        /// </summary>
        bool bReportReady = false;
        /// <summary>
        /// Width and height taken right after Initialize, before Load can apply a saved size. The
        /// size save and restore calls use them as the base, so they must keep the designed size.
        /// </summary>
        int ipDefWidth;
        int ipDefHeight;
        bool bLoadForm = true;
        /// <summary>
        /// Toolbar mode for this screen. It is chosen in Load and applied again each time the form
        /// is entered.
        /// </summary>
        RefreshToolbarText ptbrRefresh;

        /// <summary>
        /// Receives the cycle_num words and becomes the source of repositoryItemLookUpEdit3. That
        /// editor shows names for the total_cost columns in gvdatarep and gridView1.
        /// </summary>
        ArrayList cust = new ArrayList();
        ArrayList oldPeriod = new ArrayList();
        /// <summary>
        /// Receives the journal_vou words and feeds repositoryItemLookUpEdit4, which the tran_type
        /// column of gridView1 uses.
        /// </summary>
        ArrayList other = new ArrayList();
        /// <summary>
        /// Receives the com_name words and feeds repositoryItemLookUpEdit6, used by the
        /// packing_unit columns in gvdatarep and gridView1.
        /// </summary>
        ArrayList vou = new ArrayList();
        /// <summary>
        /// Filled from siLocation rows in Load and bound to repositoryItemLookUpEdit1, which the
        /// location_code column of gridView1 uses.
        /// </summary>
        ArrayList wh = new ArrayList();
        /// <summary>
        /// Receives the purchase_no words, preceded by an all-items entry. It feeds
        /// repositoryItemLookUpEdit5, used by the com_total_tax columns of gvDate and gridView2.
        /// </summary>
        ArrayList mode = new ArrayList();
        /// <summary>
        /// Passed to SetComboBoxData with a fixed key in Load, then bound to
        /// repositoryItemLookUpEdit8 for the PLName columns of gvDate and gridView2.
        /// </summary>
        ArrayList newPeriod = new ArrayList();
        /// <summary>
        /// Receives the FreNumber words, preceded by an all-items entry. It feeds
        /// repositoryItemLookUpEdit7, used by every PPName column across gvDate, gridView2 and
        /// gridView1.
        /// </summary>
        ArrayList kait = new ArrayList();
        GeneralPurpose pp = new GeneralPurpose();
        HelpProvider hp;
        /// <summary>
        /// Holds the tables of the first two reports. PurchaseR and PurchaseDetailR serve the
        /// detail report, and Purchase serves the cycle report.
        /// </summary>
        dsInventory dsInventory1;
        /// <summary>
        /// Starting layout of gvDate, captured in Load before the registry layout is applied;
        /// ResetMenu_Click reads it back. The streams ending 0001, 0002 and 0003 do the same for
        /// gvdatarep, gridView2 and gridView1.
        /// </summary>
        private System.IO.MemoryStream layoutStreamC0000 = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutStreamC0001 = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutStreamC0002 = new System.IO.MemoryStream();
        private System.IO.MemoryStream layoutStreamC0003 = new System.IO.MemoryStream();
        /// <summary>
        /// Nothing in this class assigns it, so it stays null; Dispose checks for null before using
        /// it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private ComboBox cbRep;
        private Label label2;
        private dsCommon pscommon;
        private Label label4;
        private DateTimePicker dtEnd;
        private DateTimePicker dtStart;
        private Label label3;
        /// <summary>
        /// The single grid shared by all reports. Each run replaces its MainView and DataSource.
        /// Its level tree lets a main-view row open child rows from related tables through the
        /// named relations.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gd;
        /// <summary>
        /// Main view of the detail report (cbRep index 0) and the main view before any report runs.
        /// Its print options make printouts include expanded detail levels.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDate;
        /// <summary>
        /// Never a main view. It serves only as the template of the Header level, so it draws child
        /// rows beneath rows of whichever main view has that relation.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvdatarep;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        /// <summary>
        /// A view over the word table loaded in Load. SetWordWord replaces its RowFilter for each
        /// word group and reads the rows through it, so the filter is left at the last group read,
        /// FreNumber.
        /// </summary>
        private DataView itemPurchaseDetail;
        /// <summary>
        /// Main view of the comparison report (cbRep index 2) and template of the Item level. It
        /// carries the group summaries that the constructor formats by index.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DataView pg;
        /// <summary>
        /// Dataset of the comparison report. Clearing its PurchaseDetail leaves the dsInventory1
        /// tables of the other two reports untouched.
        /// </summary>
        private dsInventoryR dsInventoryR1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn colComTaxOpen;
        private DevExpress.XtraGrid.Columns.GridColumn colComTaxClose;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colComTelephone;
        private DevExpress.XtraGrid.Columns.GridColumn colProLocationName;
        private DevExpress.XtraGrid.Columns.GridColumn colPerName;
        private DevExpress.XtraGrid.Columns.GridColumn colComFarNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Data source of the detail report. It wraps PurchaseR, which receives both the purchase
        /// and the adjustment header rows.
        /// </summary>
        private DataView itemPer;
        /// <summary>
        /// Data source of the cycle report, wrapping the Purchase table.
        /// </summary>
        private DataView itemWh;
        private DataView itemLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCodeC;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNameC;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantityC;
        private DevExpress.XtraGrid.Columns.GridColumn colPackingDescC;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceC;
        private DevExpress.XtraGrid.Columns.GridColumn colTabC;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxC;
        private DevExpress.XtraGrid.Columns.GridColumn colDisC;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusNameC;
        private DevExpress.XtraGrid.Columns.GridColumn colExDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExCostC;
        private DevExpress.XtraGrid.Columns.GridColumn colInsC;
        private DevExpress.XtraGrid.Columns.GridColumn colTranCostC;
        private DevExpress.XtraGrid.Columns.GridColumn colCostC;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmountC;
        private DevExpress.XtraGrid.Columns.GridColumn colComNote;
        private DevExpress.XtraGrid.Columns.GridColumn colComName;
        private DevExpress.XtraGrid.Columns.GridColumn colComTrnDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFreNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFreNumberC;
        private DevExpress.XtraGrid.Columns.GridColumn colComMode;
        private DevExpress.XtraGrid.Columns.GridColumn colComPeriod;
        private DevExpress.XtraGrid.Columns.GridColumn colCostFreq;
        private DevExpress.XtraGrid.Columns.GridColumn colCostUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colWarName;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchasePlace;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyRequestC;
        private DevExpress.XtraGrid.Columns.GridColumn colWhName;
        /// <summary>
        /// Data source of the comparison report, wrapping PurchaseDetail of dsInventoryR1.
        /// </summary>
        private DataView itemMode;
        /// <summary>
        /// Main view of the cycle report (cbRep index 1) and template of the Cycle level.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colComNote2;
        private DevExpress.XtraGrid.Columns.GridColumn colDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colComTrnDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colFreNumber2;
        private DevExpress.XtraGrid.Columns.GridColumn colFreNumberC2;
        private DevExpress.XtraGrid.Columns.GridColumn colComMode2;
        private DevExpress.XtraGrid.Columns.GridColumn colComPeriod2;
        private DevExpress.XtraGrid.Columns.GridColumn colCostFreq2;
        private DevExpress.XtraGrid.Columns.GridColumn colCostUnit2;
        private DevExpress.XtraGrid.Columns.GridColumn colWarName2;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchasePlace2;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyRequest2;
        private DevExpress.XtraGrid.Columns.GridColumn colWhName2;
        private DevExpress.XtraGrid.Columns.GridColumn colComName2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn colMIName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		#region An Initialization
		/// <summary>
		/// Display formats from the main window are applied after the designer set-up, so they
		/// replace the designer values.
		/// </summary>
		public FrmPurchaseReportsM()
		{
			// Creates every control, view, column and dataset. All later lines of this constructor
			// use objects made in this call.
			Initialize();
			toolTip1 = new ToolTip();
			// Fills captions, labels and the button tooltip from the word table.
			LoadLabel();
			// Replaces the designer colour with the application's colour.
			this.BackColor = FrmMain.pcSkillColor;
            // Initialize set ClientSize to 677 by 373, so these record the outer size that follows
            // from it. Load has not yet applied any saved size.
            ipDefWidth = this.Width;
            ipDefHeight = this.Height;
            hp.HelpNamespace = FrmMain.pszHelpFile;
            // The application's whole-number format replaces the designer values. On colTabC it
            // overrides n2; on the other columns it fills a format string the designer left empty,
            // with only the Numeric type set.
            this.colQuantityC.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.colTabC.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.colPackingDescC.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn10.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.colComTaxOpen.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // These two take pszNumberF000 instead of pszNumberF0.
            this.colQtyRequestC.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.colStatusNameC.DisplayFormat.FormatString = FrmMain.pszNumberF000;

            // {0:n0} is a composite placeholder: the first argument as a number with group
            // separators and no decimals. Under an en-US culture, a sum of 1234.6 shows as 1,235.
            string strnumg = "{0:n0}";
            string szNum2 = "\u53CA";
            // The summary format is made up of a numeric group format, the application's number
            // format and a fixed suffix character.
            string szSummaryFormat = strnumg + FrmMain.pszNumberF0 + szNum2;
            // Footer summaries of the quantity, packing_rate and quantity_ratio columns in
            // gridView1 use the composed format.
            this.gridColumn3.SummaryItem.DisplayFormat = szSummaryFormat;
            this.gridColumn10.SummaryItem.DisplayFormat = szSummaryFormat;
            this.colComTaxOpen.SummaryItem.DisplayFormat = szSummaryFormat;
            // Indices 0, 4 and 5 are the group summaries for quantity, packing_rate and
            // quantity_ratio in gridView1. Reordering that summary list shifts which items get
            // this format.
            this.gridView1.GroupSummary[0].DisplayFormat = szSummaryFormat;
            this.gridView1.GroupSummary[4].DisplayFormat = szSummaryFormat;
            this.gridView1.GroupSummary[5].DisplayFormat = szSummaryFormat;
		}
		#endregion
		#region Clean up any resources being used.
		/// <summary>
		/// The four layout streams are owned by this form and are released here, together with the
		/// components container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed objects are released only when disposing is true, that is, on an explicit
			// Dispose call rather than from a finalizer.
			if( disposing )
			{
				// Once these streams are disposed, a later Seek on them throws, so the layout
				// reset cannot run after disposal.
				layoutStreamC0000.Dispose();
				layoutStreamC0001.Dispose();
				layoutStreamC0002.Dispose();
				layoutStreamC0003.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base form releases its own controls in both cases.
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void Initialize()
		{
            // One level node per relation: Header, Item and Cycle. They are filled in where the
            // grid's level tree is built below.
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            // Reads the embedded resources for the button image and the form icon.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseReportsM));
            this.gvdatarep = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCodeC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemNameC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantityC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackingDescC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPriceC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTabC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusNameC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExCostC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInsC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranCostC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmountC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colMIName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gd = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComTaxOpen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComTaxClose = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComTelephone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProLocationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComFarNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colComNote2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComTrnDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreNumberC2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComMode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComPeriod2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostFreq2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostUnit2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colWarName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPurchasePlace2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyRequest2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWhName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvDate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colComNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComTrnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreNumberC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostFreq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchasePlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyRequestC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWhName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hp = new System.Windows.Forms.HelpProvider();
            this.dsInventory1 = new dsInventory();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRep = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pscommon = new dsCommon();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.itemPurchaseDetail = new System.Data.DataView();
            this.pg = new System.Data.DataView();
            this.dsInventoryR1 = new dsInventoryR();
            this.itemPer = new System.Data.DataView();
            this.itemWh = new System.Data.DataView();
            this.itemLocation = new System.Data.DataView();
            this.itemMode = new System.Data.DataView();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvdatarep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            // Layout of the split container and the form stays suspended until the end, so the
            // many property changes below cause one layout pass.
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pscommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPurchaseDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMode)).BeginInit();
            this.SuspendLayout();
            // 
            // gvdatarep
            // 
            this.gvdatarep.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCodeC,
            this.colItemNameC,
            this.colQuantityC,
            this.colPackingDescC,
            this.colPriceC,
            this.colTabC,
            this.colTaxC,
            this.colDisC,
            this.colStatusNameC,
            this.colExDate,
            this.colExCostC,
            this.colInsC,
            this.colTranCostC,
            this.colCostC,
            this.colTotalAmountC,
            this.colMIName});
            // Every view is attached to the same grid control.
            this.gvdatarep.GridControl = this.gd;
            // A footer is shown under every group, whether or not its rows are expanded.
            this.gvdatarep.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvdatarep.Name = "gvdatarep";
            // All four views have Editable set to false, so the grid is display-only in every
            // report.
            this.gvdatarep.OptionsBehavior.Editable = false;
            // The group panel is hidden for this view, so it cannot be grouped by dragging a
            // column header there.
            this.gvdatarep.OptionsView.ShowGroupPanel = false;
            // 
            // colItemCodeC
            // 
            this.colItemCodeC.Caption = "colItemCodeC";
            // FieldName ties the column by name to a column of the bound table; a name the table
            // lacks leaves the column empty. The captions set in this method are replaced by
            // LoadLabel.
            this.colItemCodeC.FieldName = "item_code";
            this.colItemCodeC.Name = "colItemCodeC";
            this.colItemCodeC.Visible = true;
            // VisibleIndex values 0 to 15 set the left-to-right order of the sixteen gvdatarep
            // columns.
            this.colItemCodeC.VisibleIndex = 0;
            this.colItemCodeC.Width = 110;
            // 
            // colItemNameC
            // 
            this.colItemNameC.Caption = "colItemNameC";
            this.colItemNameC.FieldName = "name";
            this.colItemNameC.Name = "colItemNameC";
            this.colItemNameC.Visible = true;
            this.colItemNameC.VisibleIndex = 1;
            this.colItemNameC.Width = 175;
            // 
            // colQuantityC
            // 
            this.colQuantityC.Caption = "colQuantityC";
            // Only the Numeric type is set here. The constructor supplies the format string.
            this.colQuantityC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantityC.FieldName = "quantity";
            this.colQuantityC.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantityC.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQuantityC.Name = "colQuantityC";
            this.colQuantityC.Visible = true;
            this.colQuantityC.VisibleIndex = 2;
            // 
            // colPackingDescC
            // 
            this.colPackingDescC.Caption = "colPackingDescC";
            // The stored packing_unit code is shown as a name through repositoryItemLookUpEdit6.
            // Editing is also switched off on the column itself.
            this.colPackingDescC.ColumnEdit = this.repositoryItemLookUpEdit6;
            this.colPackingDescC.FieldName = "packing_unit";
            this.colPackingDescC.Name = "colPackingDescC";
            this.colPackingDescC.OptionsColumn.AllowEdit = false;
            this.colPackingDescC.Visible = true;
            this.colPackingDescC.VisibleIndex = 3;
            this.colPackingDescC.Width = 125;
            // 
            // repositoryItemLookUpEdit6
            // 
            this.repositoryItemLookUpEdit6.AutoHeight = false;
            // Each lookup editor has a single drop-down button. Because the views are read-only,
            // the editor only turns stored codes into names for display.
            this.repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit6.DisplayMember = "name";
            this.repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            // A null value shows as a blank cell instead of any placeholder text.
            this.repositoryItemLookUpEdit6.NullText = "";
            // Cell values are matched against the number member of the list entries, and the
            // matching entry's name member is displayed. The same pair is used by all seven lookup
            // editors.
            this.repositoryItemLookUpEdit6.ValueMember = "number";
            // 
            // colPriceC
            // 
            this.colPriceC.Caption = "colPriceC";
            // n2 shows two decimals with group separators, so 1234.5 displays as 1,234.50 under
            // en-US.
            this.colPriceC.DisplayFormat.FormatString = "n2";
            this.colPriceC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceC.FieldName = "price";
            // GroupFormat controls how the value appears in a group row when the view is grouped
            // by this column.
            this.colPriceC.GroupFormat.FormatString = "n2";
            this.colPriceC.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceC.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colPriceC.Name = "colPriceC";
            this.colPriceC.Visible = true;
            this.colPriceC.VisibleIndex = 4;
            // 
            // colTabC
            // 
            this.colTabC.Caption = "colTabC";
            this.colTabC.DisplayFormat.FormatString = "n2";
            this.colTabC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTabC.FieldName = "purchase_doc";
            this.colTabC.GroupFormat.FormatString = "n2";
            this.colTabC.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTabC.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTabC.Name = "colTabC";
            this.colTabC.Visible = true;
            this.colTabC.VisibleIndex = 5;
            // 
            // colTaxC
            // 
            this.colTaxC.Caption = "colTaxC";
            this.colTaxC.DisplayFormat.FormatString = "n2";
            this.colTaxC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxC.FieldName = "purchase_vou";
            this.colTaxC.Name = "colTaxC";
            this.colTaxC.Visible = true;
            this.colTaxC.VisibleIndex = 6;
            // 
            // colDisC
            // 
            this.colDisC.Caption = "colDisC";
            this.colDisC.DisplayFormat.FormatString = "n2";
            this.colDisC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDisC.FieldName = "purchase_no";
            this.colDisC.GroupFormat.FormatString = "n2";
            this.colDisC.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDisC.Name = "colDisC";
            this.colDisC.Visible = true;
            this.colDisC.VisibleIndex = 7;
            // 
            // colStatusNameC
            // 
            this.colStatusNameC.Caption = "colStatusNameC";
            this.colStatusNameC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStatusNameC.FieldName = "purchase_date";
            this.colStatusNameC.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStatusNameC.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colStatusNameC.Name = "colStatusNameC";
            this.colStatusNameC.Visible = true;
            this.colStatusNameC.VisibleIndex = 8;
            // 
            // colExDate
            // 
            this.colExDate.Caption = "colExDate";
            this.colExDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExDate.FieldName = "packing_rate";
            this.colExDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExDate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colExDate.Name = "colExDate";
            this.colExDate.Visible = true;
            this.colExDate.VisibleIndex = 9;
            // 
            // colExCostC
            // 
            this.colExCostC.Caption = "colExCostC";
            this.colExCostC.FieldName = "total_fob";
            this.colExCostC.Name = "colExCostC";
            this.colExCostC.Visible = true;
            this.colExCostC.VisibleIndex = 10;
            // 
            // colInsC
            // 
            this.colInsC.Caption = "colInsC";
            this.colInsC.DisplayFormat.FormatString = "d";
            this.colInsC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colInsC.FieldName = "total_insurance";
            this.colInsC.Name = "colInsC";
            this.colInsC.Visible = true;
            this.colInsC.VisibleIndex = 11;
            // 
            // colTranCostC
            // 
            this.colTranCostC.Caption = "colTranCostC";
            this.colTranCostC.FieldName = "total_transport";
            this.colTranCostC.Name = "colTranCostC";
            this.colTranCostC.Visible = true;
            this.colTranCostC.VisibleIndex = 12;
            // 
            // colCostC
            // 
            this.colCostC.Caption = "colCostC";
            this.colCostC.DisplayFormat.FormatString = "n2";
            this.colCostC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostC.FieldName = "total_other_cost";
            this.colCostC.GroupFormat.FormatString = "n2";
            this.colCostC.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostC.Name = "colCostC";
            this.colCostC.Visible = true;
            this.colCostC.VisibleIndex = 13;
            // 
            // colTotalAmountC
            // 
            this.colTotalAmountC.Caption = "colTotalAmountC";
            // total_cost values are shown through repositoryItemLookUpEdit3, whose list is cust.
            this.colTotalAmountC.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colTotalAmountC.FieldName = "total_cost";
            this.colTotalAmountC.Name = "colTotalAmountC";
            this.colTotalAmountC.OptionsColumn.AllowEdit = false;
            this.colTotalAmountC.Visible = true;
            this.colTotalAmountC.VisibleIndex = 14;
            this.colTotalAmountC.Width = 125;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DisplayMember = "name";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "number";
            // 
            // colMIName
            // 
            this.colMIName.Caption = "colMIName";
            this.colMIName.DisplayFormat.FormatString = "n2";
            this.colMIName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMIName.FieldName = "MIName";
            this.colMIName.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colMIName.Name = "colMIName";
            this.colMIName.Visible = true;
            this.colMIName.VisibleIndex = 15;
            // 
            // gd
            // 
            this.gd.Dock = System.Windows.Forms.DockStyle.Fill;
            // The relation names must match relations in the bound dataset. Otherwise that level
            // shows no detail rows.
            gridLevelNode1.LevelTemplate = this.gvdatarep;
            gridLevelNode1.RelationName = "Header";
            gridLevelNode2.LevelTemplate = this.gridView1;
            gridLevelNode2.RelationName = "Item";
            gridLevelNode3.LevelTemplate = this.gridView2;
            gridLevelNode3.RelationName = "Cycle";
            this.gd.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3});
            this.gd.Location = new System.Drawing.Point(0, 0);
            // gvDate is the main view at start, and each report run replaces it with the view for
            // the chosen type.
            this.gd.MainView = this.gvDate;
            this.gd.Name = "gd";
            // Registering the editors on the grid lets columns in different views share one
            // editor. For example, repositoryItemLookUpEdit7 serves PPName columns in three views.
            this.gd.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit6,
            this.repositoryItemLookUpEdit5,
            this.repositoryItemLookUpEdit8,
            this.repositoryItemLookUpEdit7,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit4});
            this.gd.Size = new System.Drawing.Size(677, 290);
            this.gd.TabIndex = 0;
            // All four views belong to the grid, so any of them can become MainView or act as a
            // level template.
            this.gd.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2,
            this.gvDate,
            this.gvdatarep});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.colComTaxOpen,
            this.colComTaxClose,
            this.gridColumn11,
            this.gridColumn12,
            this.colAddress1,
            this.colComTelephone,
            this.colProLocationName,
            this.colPerName,
            this.colComFarNumber,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24});
            this.gridView1.GridControl = this.gd;
            // These group summaries are referred to by index in the constructor, where entries 0,
            // 4 and 5 get the shared format.
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "quantity", this.gridColumn3, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, "price", this.gridColumn4, "เอกสาร ={0:n0}'"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "purchase_doc", this.gridColumn5, "เอกสาร ={0:n0}'"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "purchase_no", this.gridColumn7, "เอกสาร ={0:n0}'"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "packing_rate", this.gridColumn10, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "quantity_ratio", this.colComTaxOpen, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_other_cost", this.colComFarNumber, "เอกสาร ={0:n0}'")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            // With auto width off, columns keep their own widths, and the view scrolls sideways
            // across its 31 columns instead of fitting them into the panel.
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            // The footer row shows the column summaries, such as the sums of quantity and
            // quantity_ratio.
            this.gridView1.OptionsView.ShowFooter = true;
            // The three views that can be main views share this handler, which adds the reset
            // entry to their group panel menu. gvdatarep has no handler.
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "item_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 175;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "quantity";
            this.gridColumn3.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn3.Name = "gridColumn3";
            // Column footer sum of quantity. Its display format comes from the constructor.
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.DisplayFormat.FormatString = "n2";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "price";
            this.gridColumn4.GroupFormat.FormatString = "n2";
            this.gridColumn4.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn4.Name = "gridColumn4";
            // The price footer shows the average of the view's prices, not a total.
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, "price", "เอกสาร ={0:n0}'")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "gridColumn5";
            this.gridColumn5.DisplayFormat.FormatString = "n2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "purchase_doc";
            this.gridColumn5.GroupFormat.FormatString = "n2";
            this.gridColumn5.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "purchase_doc", "เอกสาร ={0:n0}'")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "gridColumn6";
            this.gridColumn6.DisplayFormat.FormatString = "n2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "purchase_vou";
            this.gridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "gridColumn7";
            this.gridColumn7.DisplayFormat.FormatString = "n2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "purchase_no";
            this.gridColumn7.GroupFormat.FormatString = "n2";
            this.gridColumn7.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "gridColumn8";
            this.gridColumn8.FieldName = "com_note";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 90;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "gridColumn9";
            this.gridColumn9.DisplayFormat.FormatString = "d";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn9.FieldName = "total_insurance";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "gridColumn10";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "packing_rate";
            this.gridColumn10.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // colComTaxOpen
            // 
            this.colComTaxOpen.Caption = "colComTaxOpen";
            this.colComTaxOpen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComTaxOpen.FieldName = "quantity_ratio";
            this.colComTaxOpen.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComTaxOpen.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colComTaxOpen.Name = "colComTaxOpen";
            // Column footer sum of quantity_ratio. Its display format comes from the constructor.
            this.colComTaxOpen.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colComTaxOpen.Visible = true;
            this.colComTaxOpen.VisibleIndex = 10;
            // 
            // colComTaxClose
            // 
            this.colComTaxClose.Caption = "colComTaxClose";
            this.colComTaxClose.DisplayFormat.FormatString = "d";
            this.colComTaxClose.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colComTaxClose.FieldName = "MDName";
            this.colComTaxClose.Name = "colComTaxClose";
            this.colComTaxClose.Visible = true;
            this.colComTaxClose.VisibleIndex = 11;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "gridColumn11";
            this.gridColumn11.ColumnEdit = this.repositoryItemLookUpEdit6;
            this.gridColumn11.FieldName = "packing_unit";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 12;
            this.gridColumn11.Width = 125;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "gridColumn12";
            this.gridColumn12.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.gridColumn12.FieldName = "total_cost";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 13;
            this.gridColumn12.Width = 125;
            // 
            // colAddress1
            // 
            this.colAddress1.Caption = "colAddress1";
            this.colAddress1.FieldName = "com_address_1";
            this.colAddress1.Name = "colAddress1";
            this.colAddress1.Visible = true;
            this.colAddress1.VisibleIndex = 14;
            // 
            // colComTelephone
            // 
            this.colComTelephone.Caption = "colComTelephone";
            this.colComTelephone.FieldName = "com_telephone";
            this.colComTelephone.Name = "colComTelephone";
            this.colComTelephone.Visible = true;
            this.colComTelephone.VisibleIndex = 15;
            // 
            // colProLocationName
            // 
            this.colProLocationName.Caption = "colProLocationName";
            this.colProLocationName.FieldName = "ProLocationName";
            this.colProLocationName.Name = "colProLocationName";
            this.colProLocationName.Visible = true;
            this.colProLocationName.VisibleIndex = 16;
            this.colProLocationName.Width = 175;
            // 
            // colPerName
            // 
            this.colPerName.Caption = "colPerName";
            this.colPerName.FieldName = "total_transport";
            this.colPerName.Name = "colPerName";
            this.colPerName.Visible = true;
            this.colPerName.VisibleIndex = 17;
            // 
            // colComFarNumber
            // 
            this.colComFarNumber.Caption = "colComFarNumber";
            this.colComFarNumber.DisplayFormat.FormatString = "n2";
            this.colComFarNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComFarNumber.FieldName = "total_other_cost";
            this.colComFarNumber.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colComFarNumber.Name = "colComFarNumber";
            this.colComFarNumber.Visible = true;
            this.colComFarNumber.VisibleIndex = 18;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "gridColumn13";
            this.gridColumn13.FieldName = "HideZero";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 19;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "gridColumn14";
            this.gridColumn14.FieldName = "note_1";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 20;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "gridColumn15";
            this.gridColumn15.FieldName = "note_2";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 21;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "gridColumn16";
            // PPName values are shown through repositoryItemLookUpEdit7, whose list holds the
            // FreNumber words after the all-items entry.
            this.gridColumn16.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.gridColumn16.FieldName = "PPName";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 22;
            // 
            // repositoryItemLookUpEdit7
            // 
            this.repositoryItemLookUpEdit7.AutoHeight = false;
            this.repositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit7.DisplayMember = "name";
            this.repositoryItemLookUpEdit7.Name = "repositoryItemLookUpEdit7";
            this.repositoryItemLookUpEdit7.NullText = "";
            this.repositoryItemLookUpEdit7.ValueMember = "number";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "gridColumn17";
            this.gridColumn17.FieldName = "qty_request";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 23;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "gridColumn18";
            // location_code values are shown through repositoryItemLookUpEdit1, whose list comes
            // from siLocation rather than from the word table.
            this.gridColumn18.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn18.FieldName = "location_code";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 24;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "number";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "gridColumn19";
            // tran_type values are shown through repositoryItemLookUpEdit4, whose list holds the
            // journal_vou words.
            this.gridColumn19.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.gridColumn19.FieldName = "tran_type";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 25;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.DisplayMember = "name";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = "number";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "gridColumn20";
            this.gridColumn20.FieldName = "unit_cost";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 26;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "gridColumn21";
            this.gridColumn21.FieldName = "line_note";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 27;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "gridColumn22";
            this.gridColumn22.FieldName = "per_name";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 28;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colComNote2,
            this.colDate2,
            this.colComTrnDate2,
            this.colFreNumber2,
            this.colFreNumberC2,
            this.colComMode2,
            this.colComPeriod2,
            this.colCostFreq2,
            this.colComName2,
            this.colCostUnit2,
            this.colWarName2,
            this.colPurchasePlace2,
            this.colQtyRequest2,
            this.colWhName2});
            // gridView2 is attached to the same grid. When the cycle report runs it becomes the
            // main view.
            this.gridView2.GridControl = this.gd;
            this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "com_trn_date", this.colComTrnDate2, "เอกสาร ={0:n0}'")});
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            // The footer shows the com_trn_date column sum defined just below.
            this.gridView2.OptionsView.ShowFooter = true;
            // The same handler as the other main-capable views, so the reset entry is offered here
            // too.
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // colComNote2
            // 
            this.colComNote2.Caption = "colComNote2";
            this.colComNote2.FieldName = "com_note";
            this.colComNote2.Name = "colComNote2";
            this.colComNote2.Visible = true;
            this.colComNote2.VisibleIndex = 0;
            this.colComNote2.Width = 110;
            // 
            // colDate2
            // 
            this.colDate2.Caption = "colDate2";
            this.colDate2.DisplayFormat.FormatString = "d";
            this.colDate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate2.FieldName = "total_insurance";
            this.colDate2.Name = "colDate2";
            this.colDate2.Visible = true;
            this.colDate2.VisibleIndex = 1;
            // 
            // colComTrnDate2
            // 
            this.colComTrnDate2.Caption = "colComTrnDate2";
            this.colComTrnDate2.DisplayFormat.FormatString = "n2";
            this.colComTrnDate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComTrnDate2.FieldName = "com_trn_date";
            this.colComTrnDate2.GroupFormat.FormatString = "n2";
            this.colComTrnDate2.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComTrnDate2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colComTrnDate2.Name = "colComTrnDate2";
            this.colComTrnDate2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "com_trn_date", "เอกสาร ={0:n0}'")});
            this.colComTrnDate2.Visible = true;
            this.colComTrnDate2.VisibleIndex = 2;
            // 
            // colFreNumber2
            // 
            this.colFreNumber2.Caption = "colFreNumber2";
            this.colFreNumber2.FieldName = "total_transport";
            this.colFreNumber2.Name = "colFreNumber2";
            this.colFreNumber2.Visible = true;
            this.colFreNumber2.VisibleIndex = 3;
            // 
            // colFreNumberC2
            // 
            this.colFreNumberC2.Caption = "colFreNumberC2";
            this.colFreNumberC2.FieldName = "FreNumber";
            this.colFreNumberC2.Name = "colFreNumberC2";
            this.colFreNumberC2.Visible = true;
            this.colFreNumberC2.VisibleIndex = 4;
            // 
            // colComMode2
            // 
            this.colComMode2.Caption = "colComMode2";
            this.colComMode2.FieldName = "com_mode";
            this.colComMode2.Name = "colComMode2";
            this.colComMode2.Visible = true;
            this.colComMode2.VisibleIndex = 5;
            this.colComMode2.Width = 125;
            // 
            // colComPeriod2
            // 
            this.colComPeriod2.Caption = "colComPeriod2";
            this.colComPeriod2.DisplayFormat.FormatString = "d";
            this.colComPeriod2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colComPeriod2.FieldName = "com_period";
            this.colComPeriod2.Name = "colComPeriod2";
            this.colComPeriod2.Visible = true;
            this.colComPeriod2.VisibleIndex = 6;
            // 
            // colCostFreq2
            // 
            this.colCostFreq2.Caption = "colCostFreq2";
            this.colCostFreq2.FieldName = "com_total_price";
            this.colCostFreq2.Name = "colCostFreq2";
            this.colCostFreq2.Visible = true;
            this.colCostFreq2.VisibleIndex = 7;
            // 
            // colComName2
            // 
            this.colComName2.Caption = "colComName2";
            this.colComName2.FieldName = "com_name";
            this.colComName2.Name = "colComName2";
            this.colComName2.Visible = true;
            this.colComName2.VisibleIndex = 8;
            this.colComName2.Width = 175;
            // 
            // colCostUnit2
            // 
            this.colCostUnit2.Caption = "colCostUnit2";
            // com_total_tax values are shown through repositoryItemLookUpEdit5, whose list starts
            // with the all-items entry followed by the purchase_no words.
            this.colCostUnit2.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colCostUnit2.FieldName = "com_total_tax";
            this.colCostUnit2.Name = "colCostUnit2";
            this.colCostUnit2.Visible = true;
            this.colCostUnit2.VisibleIndex = 9;
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.DisplayMember = "name";
            this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            this.repositoryItemLookUpEdit5.NullText = "";
            this.repositoryItemLookUpEdit5.ValueMember = "number";
            // 
            // colWarName2
            // 
            this.colWarName2.Caption = "colWarName2";
            // PLName values are shown through repositoryItemLookUpEdit8, whose list is newPeriod.
            this.colWarName2.ColumnEdit = this.repositoryItemLookUpEdit8;
            this.colWarName2.FieldName = "PLName";
            this.colWarName2.Name = "colWarName2";
            this.colWarName2.Visible = true;
            this.colWarName2.VisibleIndex = 10;
            // 
            // repositoryItemLookUpEdit8
            // 
            this.repositoryItemLookUpEdit8.AutoHeight = false;
            this.repositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit8.DisplayMember = "name";
            this.repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
            this.repositoryItemLookUpEdit8.NullText = "";
            this.repositoryItemLookUpEdit8.ValueMember = "number";
            // 
            // colPurchasePlace2
            // 
            this.colPurchasePlace2.Caption = "colPurchasePlace2";
            this.colPurchasePlace2.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.colPurchasePlace2.FieldName = "PPName";
            this.colPurchasePlace2.Name = "colPurchasePlace2";
            this.colPurchasePlace2.Visible = true;
            this.colPurchasePlace2.VisibleIndex = 11;
            // 
            // colQtyRequest2
            // 
            this.colQtyRequest2.Caption = "colQtyRequest2";
            this.colQtyRequest2.FieldName = "qty_request";
            this.colQtyRequest2.Name = "colQtyRequest2";
            this.colQtyRequest2.Visible = true;
            this.colQtyRequest2.VisibleIndex = 12;
            // 
            // colWhName2
            // 
            this.colWhName2.Caption = "colWhName2";
            this.colWhName2.FieldName = "com_address_1";
            this.colWhName2.Name = "colWhName2";
            this.colWhName2.Visible = true;
            this.colWhName2.VisibleIndex = 13;
            // 
            // gvDate
            // 
            this.gvDate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colComNote,
            this.colComName,
            this.colComTrnDate,
            this.colFreNumber,
            this.colFreNumberC,
            this.colComMode,
            this.colComPeriod,
            this.colCostFreq,
            this.colCostUnit,
            this.colWarName,
            this.colPurchasePlace,
            this.colQtyRequestC,
            this.colWhName});
            this.gvDate.GridControl = this.gd;
            // As in gvdatarep, a footer is shown under every group.
            this.gvDate.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            // A group sum of com_trn_date placed under colComTrnDate. The same field also has a
            // column footer sum defined below.
            this.gvDate.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "com_trn_date", this.colComTrnDate, "เอกสาร ={0:n0}'")});
            this.gvDate.Name = "gvDate";
            this.gvDate.OptionsBehavior.Editable = false;
            // Detail tabs are hidden, so an expanded row shows its child level without a tab strip
            // above it.
            this.gvDate.OptionsDetail.ShowDetailTabs = false;
            // Details are expanded and printed, so a printout of the detail report includes the
            // child rows.
            this.gvDate.OptionsPrint.ExpandAllDetails = true;
            this.gvDate.OptionsPrint.PrintDetails = true;
            this.gvDate.OptionsPrint.PrintPreview = true;
            this.gvDate.OptionsView.ShowFooter = true;
            this.gvDate.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // colComNote
            // 
            this.colComNote.Caption = "colComNote";
            this.colComNote.FieldName = "com_note";
            this.colComNote.Name = "colComNote";
            this.colComNote.Visible = true;
            this.colComNote.VisibleIndex = 0;
            this.colComNote.Width = 110;
            // 
            // colComName
            // 
            this.colComName.Caption = "colComName";
            this.colComName.FieldName = "com_name";
            this.colComName.Name = "colComName";
            this.colComName.Visible = true;
            this.colComName.VisibleIndex = 1;
            this.colComName.Width = 175;
            // 
            // colComTrnDate
            // 
            this.colComTrnDate.Caption = "colComTrnDate";
            this.colComTrnDate.DisplayFormat.FormatString = "n2";
            this.colComTrnDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComTrnDate.FieldName = "com_trn_date";
            this.colComTrnDate.GroupFormat.FormatString = "n2";
            this.colComTrnDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colComTrnDate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colComTrnDate.Name = "colComTrnDate";
            this.colComTrnDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "com_trn_date", "เอกสาร ={0:n0}'")});
            this.colComTrnDate.Visible = true;
            this.colComTrnDate.VisibleIndex = 2;
            // 
            // colFreNumber
            // 
            this.colFreNumber.Caption = "colFreNumber";
            this.colFreNumber.FieldName = "total_transport";
            this.colFreNumber.Name = "colFreNumber";
            this.colFreNumber.Visible = true;
            this.colFreNumber.VisibleIndex = 3;
            // 
            // colFreNumberC
            // 
            this.colFreNumberC.Caption = "colFreNumberC";
            this.colFreNumberC.FieldName = "FreNumber";
            this.colFreNumberC.Name = "colFreNumberC";
            this.colFreNumberC.Visible = true;
            this.colFreNumberC.VisibleIndex = 4;
            // 
            // colComMode
            // 
            this.colComMode.Caption = "colComMode";
            this.colComMode.FieldName = "com_mode";
            this.colComMode.Name = "colComMode";
            this.colComMode.Visible = true;
            this.colComMode.VisibleIndex = 5;
            this.colComMode.Width = 125;
            // 
            // colComPeriod
            // 
            this.colComPeriod.Caption = "colComPeriod";
            this.colComPeriod.DisplayFormat.FormatString = "d";
            this.colComPeriod.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colComPeriod.FieldName = "com_period";
            this.colComPeriod.Name = "colComPeriod";
            this.colComPeriod.Visible = true;
            this.colComPeriod.VisibleIndex = 6;
            // 
            // colCostFreq
            // 
            this.colCostFreq.Caption = "colCostFreq";
            this.colCostFreq.FieldName = "com_total_price";
            this.colCostFreq.Name = "colCostFreq";
            this.colCostFreq.Visible = true;
            this.colCostFreq.VisibleIndex = 7;
            // 
            // colCostUnit
            // 
            this.colCostUnit.Caption = "colCostUnit";
            // Same editor as colCostUnit2 in gridView2, so both views show the same name for a
            // given code.
            this.colCostUnit.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colCostUnit.FieldName = "com_total_tax";
            this.colCostUnit.Name = "colCostUnit";
            this.colCostUnit.Visible = true;
            this.colCostUnit.VisibleIndex = 8;
            // 
            // colWarName
            // 
            this.colWarName.Caption = "colWarName";
            this.colWarName.ColumnEdit = this.repositoryItemLookUpEdit8;
            this.colWarName.FieldName = "PLName";
            this.colWarName.Name = "colWarName";
            this.colWarName.Visible = true;
            this.colWarName.VisibleIndex = 9;
            // 
            // colPurchasePlace
            // 
            this.colPurchasePlace.Caption = "colPurchasePlace";
            this.colPurchasePlace.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.colPurchasePlace.FieldName = "PPName";
            this.colPurchasePlace.Name = "colPurchasePlace";
            this.colPurchasePlace.Visible = true;
            this.colPurchasePlace.VisibleIndex = 10;
            // 
            // colQtyRequestC
            // 
            this.colQtyRequestC.Caption = "colQtyRequestC";
            this.colQtyRequestC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQtyRequestC.FieldName = "qty_request";
            this.colQtyRequestC.Name = "colQtyRequestC";
            this.colQtyRequestC.Visible = true;
            this.colQtyRequestC.VisibleIndex = 11;
            // 
            // colWhName
            // 
            this.colWhName.Caption = "colWhName";
            this.colWhName.FieldName = "com_address_1";
            this.colWhName.Name = "colWhName";
            this.colWhName.Visible = true;
            this.colWhName.VisibleIndex = 12;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            // The culture of a dataset affects string comparison and sorting in its tables and in
            // views over them. This one and pscommon use en-US.
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            // The top filter panel is the one that can be collapsed, which leaves the whole form
            // to the grid.
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Horizontal set to false stacks the panels vertically, with the filters above the
            // grid.
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.button1);
            this.splitContainerControl1.Panel1.Controls.Add(this.label4);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtEnd);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtStart);
            this.splitContainerControl1.Panel1.Controls.Add(this.label3);
            this.splitContainerControl1.Panel1.Controls.Add(this.cbRep);
            this.splitContainerControl1.Panel1.Controls.Add(this.label2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gd);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(677, 373);
            // Starting height of the top panel. frmTablet_Shown recomputes it from label3 on show
            // and on every resize.
            this.splitContainerControl1.SplitterPosition = 78;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(568, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 26);
            this.button1.TabIndex = 246;
            this.button1.Text = "button1";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.button1.UseVisualStyleBackColor = false;
            // The button reruns the current report with the dates as they are now set.
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(300, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 20);
            this.label4.TabIndex = 241;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtEnd
            // 
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(396, 42);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(161, 26);
            this.dtEnd.TabIndex = 240;
            // 
            // dtStart
            // 
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(128, 42);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(166, 26);
            this.dtStart.TabIndex = 238;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(9, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 20);
            this.label3.TabIndex = 239;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRep
            // 
            this.cbRep.Location = new System.Drawing.Point(128, 10);
            this.cbRep.Name = "cbRep";
            this.cbRep.Size = new System.Drawing.Size(260, 26);
            this.cbRep.TabIndex = 237;
            // Only the starting text. Load later adds the three report names as items, and
            // SelectedIndex stays -1 until the user picks one.
            this.cbRep.Text = "รายงานรายละเอียดการซื้อ";
            // Selecting a report runs it straight away once Load has finished.
            this.cbRep.SelectedIndexChanged += new System.EventHandler(this.cbRep_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 20);
            this.label2.TabIndex = 236;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pscommon
            // 
            this.pscommon.DataSetName = "dsCommon";
            this.pscommon.Locale = new System.Globalization.CultureInfo("en-US");
            this.pscommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // itemPurchaseDetail
            // 
            this.itemPurchaseDetail.AllowDelete = false;
            this.itemPurchaseDetail.AllowEdit = false;
            this.itemPurchaseDetail.AllowNew = false;
            // Word rows are sorted by OrderBy, so each lookup list follows that order after the
            // all-items entry.
            this.itemPurchaseDetail.Sort = "OrderBy";
            // The word table in pscommon, loaded from siWord in Load, is the source of every word
            // list built by SetWordWord.
            this.itemPurchaseDetail.Table = this.pscommon.MiscTable;
            // 
            // pg
            // 
            this.pg.AllowDelete = false;
            this.pg.AllowEdit = false;
            this.pg.Sort = "item_code";
            this.pg.Table = this.dsInventory1.Inventory;
            // 
            // dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            // This dataset uses the th-TH culture, while the other datasets use en-US.
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo("th-TH");
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // itemPer
            // 
            this.itemPer.AllowDelete = false;
            // Header rows of the detail report, wrapped for binding as gd.DataSource.
            this.itemPer.Table = this.dsInventory1.PurchaseR;
            // 
            // itemWh
            // 
            this.itemWh.Table = this.dsInventory1.Purchase;
            // 
            // itemLocation
            // 
            this.itemLocation.AllowDelete = false;
            this.itemLocation.Table = this.dsInventory1.PurchaseDetail;
            // 
            // itemMode
            // 
            this.itemMode.AllowNew = false;
            // Wraps the comparison table of the th-TH dataset. It is bound as gd.DataSource for
            // report index 2.
            this.itemMode.Table = this.dsInventoryR1.PurchaseDetail;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "gridColumn23";
            this.gridColumn23.DisplayFormat.FormatString = "n3";
            this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn23.FieldName = "purchase_date";
            this.gridColumn23.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 29;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "gridColumn24";
            this.gridColumn24.DisplayFormat.FormatString = "n2";
            this.gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn24.FieldName = "MIName";
            this.gridColumn24.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 30;
            // 
            // FrmPurchaseReportsM
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(677, 373);
            this.Controls.Add(this.splitContainerControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hp.SetHelpKeyword(this, "");
            this.hp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPurchaseReportsM";
            this.hp.SetShowHelp(this, true);
            // With a manual start position, the saved form state decides where the form appears.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "PItem.gif";
            this.Text = "รายงานการซื้อ";
            // On closing, layouts are saved and the main window is told to refresh.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTablet_Closing);
            // Load sets up commands, lookups and layouts after the constructor has built the
            // controls.
            this.Load += new System.EventHandler(this.frmScreen_Tablet_Load);
            // Shown places the splitter. Load also attaches this handler to SizeChanged.
            this.Shown += new System.EventHandler(this.frmTablet_Shown);
            // The main window sends toolbar commands to this form by changing its back colour, so
            // this handler is the entry point for print, preview and Excel.
            this.BackColorChanged += new System.EventHandler(this.frmTablet_BackColorChanged);
            this.Enter += new System.EventHandler(this.frmPurchaseReports_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.gvdatarep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pscommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPurchaseDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMode)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #region Load Form
        /// <summary>
        /// Runs once, before the form first appears. It sets up commands, lookups, dates and
        /// layouts but runs no report query: adding items to cbRep leaves SelectedIndex unchanged,
        /// so the report handler does not fire.
        /// </summary>
        private void frmScreen_Tablet_Load(object sender, EventArgs e)
        {
            // Two commands share the main connection. dbcmd is used for setup lookups during load,
            // and dbcmdOt holds the date parameters for the report queries.
            dbcmd = ppDbFoxPro.GetCommand();
            // Both commands use the application-wide connection held by FrmMain, so its open or
            // closed state is shared with other screens.
            dbcmd.Connection = FrmMain.ConnectionDb;
            dbcmdOt = ppDbFoxPro.GetCommand();
            dbcmdOt.Connection = FrmMain.ConnectionDb;

            // Fonts are applied to all four views before the layouts are captured near the end of
            // Load, so the captured copies include them.
            FrmMain.SetGridViewFont(gvDate);
            FrmMain.SetGridViewFont(gvdatarep);
            FrmMain.SetGridViewFont(gridView2);
            FrmMain.SetGridViewFont(gridView1);

            // newPeriod is passed to SetComboBoxData with this key before it becomes a lookup
            // source further down.
            pp.SetComboBoxData("frmRepairTimeIn_Location_Name", newPeriod);

            // Only words whose display flag is not N are read, so hidden words never reach any
            // lookup list.
            dbcmd.CommandText = "SELECT wrd_code, wrd_reg, wrd_thai, wrd_display_flag FROM siWord WHERE wrd_display_flag <> 'N'";
            // The connection is opened only if it is closed, and it is closed again once the setup
            // reads are done.
            if ((FrmMain.ConnectionDb.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                // This loads the word table that SetWordWord filters. If the load fails, the
                // lookups below stay empty and the grid shows codes without names.
                this.pscommon.MiscTable.Load(dbcmd.ExecuteReader());
            }
            catch
            {
            }

            // add location to arraylist for data control
            dbcmd.CommandText = "SELECT location_code, location_name FROM siLocation WHERE location_code NOT LIKE '6%' ORDER BY location_code";
            // This read runs on the connection the word read opened, which is still open at this
            // point.
            System.Data.Common.DbDataReader rdr1 = dbcmd.ExecuteReader();
            while (rdr1.Read())
            {
                try
                {
                    // A row that cannot be turned into an entry is skipped, and the reading
                    // continues.
                    this.wh.Add(new MiscTable(rdr1[0].ToString().Trim(), rdr1[1].ToString().Trim()));
                }
                catch
                {

                }
            }
            // The reader is closed before the connection. The word lists below are built from the
            // loaded table, so they need no database access.
            rdr1.Close();
            FrmMain.ConnectionDb.Close();
            // Each call appends the words of one group to one list. The lists become the lookup
            // sources a few lines below.
            SetWordWord("cycle_num", cust);
            SetWordWord("com_name", vou);
            SetWordWord("purchase_vou", oldPeriod);
            SetWordWord("journal_vou", other);
            SetWordWord("purchase_no", mode);
            SetWordWord("FreNumber", kait);
            //add report type to combobox
            this.cbRep.Items.Add(FrmMain.GetWord("ReportDetail"));
            this.cbRep.Items.Add(FrmMain.GetWord("ReportCycle"));
            this.cbRep.Items.Add(FrmMain.GetWord("ReportComp"));

            // The parameters are created once here. Each report run only changes their values.
            SetCommandParameters();

            // add array list to grid look up
            this.repositoryItemLookUpEdit3.DataSource = cust;
            this.repositoryItemLookUpEdit6.DataSource = vou;
            this.repositoryItemLookUpEdit5.DataSource = mode;
            this.repositoryItemLookUpEdit8.DataSource = newPeriod;
            this.repositoryItemLookUpEdit7.DataSource = kait;
            this.repositoryItemLookUpEdit1.DataSource = wh;
            this.repositoryItemLookUpEdit4.DataSource = other;

            // Both dates start from the daily period, so the first report covers a single day.
            GetPeriodSE gcp = new GetPeriodSE();

            gcp.Process("Daily");
            dtStart.Value = gcp.StartDate;

            gcp.Process("Daily");
            dtEnd.Value = gcp.EndDate;

            Cursor.Current = Cursors.Default;
            // Captured after the constructor applied the application colour, so the restore in
            // BackColorChanged returns to that colour.
            bcolor = this.BackColor;
            // This screen offers only print and Excel on the toolbar.
            ptbrRefresh = RefreshToolbarText.PrintOnlyAndExcel;
            SetFooterColor(ptbrRefresh);

            // A resize repeats the placement done on Shown, so the splitter follows the new size.
            this.SizeChanged +=new EventHandler(frmTablet_Shown);

            // The saved position and size are applied before the layout steps below.
            pp.GetFormState(this);
            // The starting layouts are captured and the saved ones restored only after fonts and
            // lookup sources are set, so both copies reflect the final set-up.
            SaveLayoutToRegistry(false);
              
            // If the last form was maximised, the layout pass is run now because this form will
            // open at that size.
            if (FrmMain.pbIsMaximized == true)
            {
                frmTablet_Shown(this, new EventArgs());
            }
            // From here on, a change of report type reloads the grid.
            bReportReady = true;
            bLoadForm = false;
        }
        #endregion
        #region Load Label

        /// <summary>
        /// Captions come from the word table through FrmMain.GetWord. Several columns copy another
        /// column's caption so the same field is labelled the same way in every view.
        /// </summary>
        public void LoadLabel()
        {
            this.label2.Text = FrmMain.GetWord("ReportTA");
            this.label3.Text = FrmMain.GetWord("FormDate");
            this.label4.Text = FrmMain.GetWord("ArTrnDate");

            button1.Text = FrmMain.GetWord("ShowData");
            toolTip1.SetToolTip(button1, FrmMain.GetWord("ShowDataDetail"));
            // grid
            colComNote.Caption = FrmMain.GetWord("Note");
            colComName.Caption = FrmMain.GetWord("colCustNo");
            colComTrnDate.Caption = FrmMain.GetWord("AdDate");
            colFreNumber.Caption = FrmMain.GetWord("FreCost");
            colFreNumberC.Caption = FrmMain.GetWord("FreNumber");
            colComMode.Caption = FrmMain.GetWord("Period");
            colComPeriod.Caption = FrmMain.GetWord("Times");
            colCostFreq.Caption = FrmMain.GetWord("cost_freq");
            colCostUnit.Caption = FrmMain.GetWord("cost_unit");
            colWarName.Caption = FrmMain.GetWord("Savehouse");
            colPurchasePlace.Caption = FrmMain.GetWord("PurchasePlace");
            colQtyRequestC.Caption = FrmMain.GetWord("QtyRequest");
            colWhName.Caption = FrmMain.GetWord("WhName");

            colItemCodeC.Caption = FrmMain.GetWord("ItemCode");
            colItemNameC.Caption = FrmMain.GetWord("ItemName");
            colQuantityC.Caption = FrmMain.GetWord("Quantity");
            colPackingDescC.Caption = FrmMain.GetWord("PackingDesc");
            colPriceC.Caption = FrmMain.GetWord("prc");
            colTabC.Caption = FrmMain.GetWord("TranType");
            colTaxC.Caption = FrmMain.GetWord("PONumber");
            colDisC.Caption = FrmMain.GetWord("TranNumberText");
            colStatusNameC.Caption = FrmMain.GetWord("TranDate");
            colExDate.Caption = FrmMain.GetWord("rate");
            colExCostC.Caption = FrmMain.GetWord("Expense");
            colInsC.Caption = FrmMain.GetWord("Insurance");
            // The transport column takes the caption of the freight cost column instead of having
            // its own word.
            colTranCostC.Caption = colFreNumber.Caption;
            colCostC.Caption = FrmMain.GetWord("OthersA");
            colTotalAmountC.Caption = FrmMain.GetWord("Aamount");
            colMIName.Caption = FrmMain.GetWord("MIName");

            colComNote2.Caption = colComNote.Caption;
            colDate2.Caption = FrmMain.GetWord("DocDate");
            colComTrnDate2.Caption = colComTrnDate.Caption;
            colFreNumber2.Caption = colFreNumber.Caption;
            colFreNumberC2.Caption = colFreNumberC.Caption;
            colComMode2.Caption = colComMode.Caption;
            colComPeriod2.Caption = colComPeriod.Caption;
            colCostFreq2.Caption = colCostFreq.Caption;
            colCostUnit2.Caption = colCostUnit.Caption;
            colWarName2.Caption = colWarName.Caption;
            colPurchasePlace2.Caption = colPurchasePlace.Caption;
            colQtyRequest2.Caption = colQtyRequestC.Caption;
            colWhName2.Caption = colWhName.Caption;
            colComName2.Caption = colComName.Caption;

            gridColumn16.Caption = colPurchasePlace.Caption;
            gridColumn17.Caption = colQtyRequestC.Caption;
            gridColumn18.Caption = FrmMain.GetWord("Location");
            gridColumn19.Caption = FrmMain.GetWord("TranKind");
            gridColumn20.Caption = FrmMain.GetWord("UnitCost");
            gridColumn21.Caption = FrmMain.GetWord("LineNote");
            gridColumn22.Caption = FrmMain.GetWord("PerName");
            gridColumn23.Caption = FrmMain.GetWord("TranDate");
            gridColumn24.Caption = FrmMain.GetWord("MIName");

            gridColumn1.Caption = FrmMain.GetWord("ItemCode");
            gridColumn2.Caption = FrmMain.GetWord("ItemName");
            gridColumn3.Caption = FrmMain.GetWord("Quantity");
            gridColumn4.Caption = FrmMain.GetWord("prc");
            gridColumn5.Caption = FrmMain.GetWord("TranType");
            gridColumn6.Caption = FrmMain.GetWord("PONumber");
            gridColumn7.Caption = FrmMain.GetWord("TranNumberText");
            gridColumn8.Caption = FrmMain.GetWord("Note");
            gridColumn9.Caption = FrmMain.GetWord("Total_cost");
            gridColumn10.Caption = FrmMain.GetWord("rate");
            colComTaxOpen.Caption = FrmMain.GetWord("QuantityRatio");
            colComTaxClose.Caption = FrmMain.GetWord("TranDate");
            gridColumn11.Caption = FrmMain.GetWord("PackingDesc");
            gridColumn12.Caption = FrmMain.GetWord("Aamount");
            colAddress1.Caption = FrmMain.GetWord("WhName");
            colComTelephone.Caption = FrmMain.GetWord("cost_freq");
            colProLocationName.Caption = FrmMain.GetWord("RepairType");
            colPerName.Caption = FrmMain.GetWord("PerInfo");
            colComFarNumber.Caption = FrmMain.GetWord("OtherCost");
            gridColumn13.Caption = FrmMain.GetWord("Expense");
            gridColumn14.Caption = FrmMain.GetWord("Note1");
            gridColumn15.Caption = FrmMain.GetWord("Note2");

            // After a font change, control sizes are recorded against the designed width and
            // height so they can be scaled later.
            if (FrmMain.pbFontChange)
            {
                pp.ControlsSizeSave(this, ipDefWidth, ipDefHeight);
            }
        }
        #endregion
        /// <summary>
        /// Toolbar state is shared, so it is set again each time this form becomes active.
        /// </summary>
        private void frmPurchaseReports_Enter(object sender, EventArgs e)
        {
            SetFooterColor(ptbrRefresh);
        }

        /// <summary>
        /// Both parameters start at 0 and receive real dates before each query. Their order matches
        /// the order of the "?" markers.
        /// </summary>
        private void SetCommandParameters()
        {
            // Session2 and Session3 look these parameters up by name, so renaming one here means
            // renaming it in both methods.
            ppDbFoxPro.SetParameter(dbcmdOt, "start_date", System.Data.DbType.DateTime, 0);
            ppDbFoxPro.SetParameter(dbcmdOt, "end_date", System.Data.DbType.DateTime, 0);
        }

        /// <summary>
        /// The toolbar is refreshed to the state given, here print and Excel only.
        /// </summary>
        private void SetFooterColor(RefreshToolbarText value)
        {
            pp.RefreshColor(this, value, "");
        }

        /// <summary>
        /// The parent's colour is changed and then set back. The net colour stays the same, but the
        /// parent receives BackColorChanged, which is how it is told to refresh.
        /// </summary>
        private void RefreshParentColor()
        {
            // The parent's current colour is saved first so that the second assignment restores it
            // exactly.
            Color origBackColor = this.ParentForm.BackColor;
            // AliceBlue is only an intermediate value. If the parent is already AliceBlue, neither
            // assignment changes the colour and no change event is raised.
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = origBackColor;
        }

        /// <summary>
        /// On closing, the current layouts are written to the registry and the main window is told
        /// to refresh its menu and disable the toolbar for this screen.
        /// </summary>
        private void frmTablet_Closing(object sender, CancelEventArgs e)
        {
            // The form's state is saved against the designed size recorded in the constructor.
            pp.SaveFormState(this, ipDefWidth, ipDefHeight);
            // Layouts are written while the views still exist, before the form is disposed below.
            SaveLayoutToRegistry(true);
            // These flags tell the main window what to refresh. They are set before
            // RefreshParentColor raises the colour change on the parent.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.FunctionPurchaseRepRM;
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParentColor();
            base.Dispose();
        }

        /// <summary>
        /// With show true, the current layouts are written to the registry. With false, the
        /// starting layouts are kept in memory first and the user's saved layouts are then applied.
        /// </summary>
        private void SaveLayoutToRegistry(bool show)
        {
            if ((show))
            {
                // The registry key is built from the form caption and the view name. Changing
                // this.Text or a view name moves the key, and earlier saved layouts are no longer
                // found.
                gvDate.SaveLayoutToRegistry("Layout" + this.Text + gvDate.Name);
                gvdatarep.SaveLayoutToRegistry("Layout" + this.Text + gvdatarep.Name);
                gridView2.SaveLayoutToRegistry("Layout" + this.Text + gridView2.Name);
                gridView1.SaveLayoutToRegistry("Layout" + this.Text + gridView1.Name);
            }
            else
            {
                // Each stream is rewound before writing so a repeated save overwrites from the
                // start. It is rewound again after writing so the next restore reads from the
                // beginning.
                layoutStreamC0000.Seek(0, System.IO.SeekOrigin.Begin);
                gvDate.SaveLayoutToStream(layoutStreamC0000);
                layoutStreamC0000.Seek(0, System.IO.SeekOrigin.Begin);

                layoutStreamC0001.Seek(0, System.IO.SeekOrigin.Begin);
                gvdatarep.SaveLayoutToStream(layoutStreamC0001);
                layoutStreamC0001.Seek(0, System.IO.SeekOrigin.Begin);

                layoutStreamC0002.Seek(0, System.IO.SeekOrigin.Begin);
                gridView2.SaveLayoutToStream(layoutStreamC0002);
                layoutStreamC0002.Seek(0, System.IO.SeekOrigin.Begin);

                layoutStreamC0003.Seek(0, System.IO.SeekOrigin.Begin);
                gridView1.SaveLayoutToStream(layoutStreamC0003);
                layoutStreamC0003.Seek(0, System.IO.SeekOrigin.Begin);

                // The registry restore must come after the stream saves, or the reset layout would
                // hold the user's layout instead of the starting one.
                gvDate.RestoreLayoutFromRegistry("Layout" + this.Text + gvDate.Name);
                gvdatarep.RestoreLayoutFromRegistry("Layout" + this.Text + gvdatarep.Name);
                gridView2.RestoreLayoutFromRegistry("Layout" + this.Text + gridView2.Name);
                gridView1.RestoreLayoutFromRegistry("Layout" + this.Text + gridView1.Name);
            }
        }

        /// <summary>
        /// The reset entry is added only to the group panel menu. Other context menus are left
        /// unchanged.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group) return;
            // For a Group menu type this cast is expected to succeed. The new item is attached to
            // that menu.
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            // The caption is the literal text colResetMenu rather than a word from the table.
            DevExpress.Utils.Menu.DXMenuItem mi = new DevExpress.Utils.Menu.DXMenuItem("colResetMenu", new EventHandler(this.ResetMenu_Click));
            mi.Tag = e.Menu;
            // Because the item is added each time the menu opens, it appears once per opening of
            // the group panel menu.
            menu.Items.Add(mi);
        }
        /// <summary>
        /// All four views are returned to the layouts captured at load. Each stream is rewound
        /// before and after reading so the reset can be used again.
        /// </summary>
        private void ResetMenu_Click(object sender, EventArgs e)
        {
            layoutStreamC0000.Seek(0, System.IO.SeekOrigin.Begin);
            gvDate.RestoreLayoutFromStream(layoutStreamC0000);
            layoutStreamC0000.Seek(0, System.IO.SeekOrigin.Begin);
            layoutStreamC0001.Seek(0, System.IO.SeekOrigin.Begin);
            gvdatarep.RestoreLayoutFromStream(layoutStreamC0001);
            layoutStreamC0001.Seek(0, System.IO.SeekOrigin.Begin);
            layoutStreamC0002.Seek(0, System.IO.SeekOrigin.Begin);
            gridView2.RestoreLayoutFromStream(layoutStreamC0002);
            layoutStreamC0002.Seek(0, System.IO.SeekOrigin.Begin);
            layoutStreamC0003.Seek(0, System.IO.SeekOrigin.Begin);
            gridView1.RestoreLayoutFromStream(layoutStreamC0003);
            layoutStreamC0003.Seek(0, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// The toolbar asks for an action by changing the form's back colour. The first change in
        /// each pair only arms the flag. The second change runs the action chosen in
        /// FrmMain.pToolBar and puts the colour back.
        /// </summary>
        private void frmTablet_BackColorChanged(object sender, EventArgs e)
        {
            // Example for Print: the main window changes the colour once, and the flag goes from
            // false to true and returns. On the second change the flag goes back to false, the
            // colour is restored and PrintGrid(true) runs.
            if (bColorActive == false)
            {
                bColorActive = true;
                return;
            }
            bColorActive = false;
            // The colour saved at load is restored, so the signal leaves no visible trace.
            this.BackColor = bcolor;
            // The main window sets pToolBar before sending the colour signal, and this switch
            // reads it on the second change.
            switch (FrmMain.pToolBar)
            {
                case TableMovementText.Print:
                    PrintGrid(true);
                    return;
                case TableMovementText.Preview:
                    PrintGrid(false);
                    return;
                // Clear has no meaning on this screen, so the signal is consumed without action.
                case TableMovementText.Clear:
                    return;
                case TableMovementText.Excel:
                    // The report name shown in cbRep is passed on as the export title.
                    FrmMain.ShowExcel(cbRep.Text, gd, this);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// With print true the grid goes straight to the printer; otherwise a preview is shown.
        /// Both use A4 with a 30 top margin and the report header band.
        /// </summary>
        private void PrintGrid(bool print)
        {
            // A new printing system is built on every call, so each printout reflects the grid as
            // it stands at that moment.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(ps);
            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            link.Margins.Top = 30;
            // The header handler draws the report title at the top of the document.
            link.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateReportHeaderArea);
            // The document is built from the whole grid control. Because of the gvDate print
            // options, the detail levels are printed expanded.
            link.Component = gd;
            // CreateDocument builds the pages, header included, before either branch runs, so
            // Print and ShowPreview both work from the same document.
            link.CreateDocument();
            if (print)
            {
                // A new PrintDocument holds the default printer settings, so the output goes to
                // the default printer without a dialog.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                link.Print(pd.PrinterSettings.PrinterName);
                return;
            }
            // Preview lets the user print from its own window.
            link.ShowPreview();
        }

        /// <summary>
        /// The header is the current report name in cbRep, centred in a band 50 units high across
        /// the full page width.
        /// </summary>
        private void link_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            // Read when the document is built, so the title is the report name currently shown in
            // the combo.
            string reportHeader = cbRep.Text;
            e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
            // The font family follows the application font at 20 points, bold.
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20f, FontStyle.Bold);
            // The band starts at the top left, spans the full printable width and is 50 units
            // tall. The centred string format places the title in the middle of it.
            RectangleF rec = new RectangleF(0f, 0f, e.Graph.ClientPageSize.Width, 50f);
            e.Graph.DrawString(reportHeader, Color.Black, rec, DevExpress.XtraPrinting.BorderSide.None);
        }

        /// <summary>
        /// This also runs on every SizeChanged, so the splitter is placed again after each resize.
        /// </summary>
        private void frmTablet_Shown(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange == true)
            {
                // When fonts were changed, control sizes are recalculated from the designed size.
                // The button is then matched to the combo height so the two stay aligned.
                pp.ControlsSizeGet(this, ipDefWidth, ipDefHeight);
                // After the sizes are recalculated, the button takes the combo's height so the two
                // stay level.
                this.button1.Height = this.cbRep.Height;
                // Select(0, 0) puts the caret at the start of the combo text with nothing
                // selected.
                this.cbRep.Select(0, 0);
            }
            // The splitter sits just below the date row, so the top panel holds exactly the filter
            // controls.
            pp.SetSplitterLocationS(label3.Top + label3.Height, splitContainerControl1);
        }

        /// <summary>
        /// The maximise state is tracked globally so the next form opened can follow it.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // WM_SYSCOMMAND carries the system menu command in WParam.
            if (m.Msg == 0x0112) // WM_SYSCOMMAND
            {
                // 0xF030 = maximize, 0xF120 = restore
                if (((((int)m.WParam) & 0xFFF0) == 0xF120) || (((int)m.WParam & 0xFFF0) == 0xF030))
                {
                    // A restore clears the flag. Only a maximise sets it again just below.
                    FrmMain.pbIsMaximized = false;
                    // The low four bits of WParam are used by the system, so they are masked off
                    // first. Any variant of the maximise command then compares equal to 0xF030.
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // Every message, these included, is still passed to the base class, so maximise and
            // restore take place as usual.
            base.WndProc(ref m);
        }
        #region Event cbRep
        private void cbRep_SelectedIndexChanged(object sender, System.EventArgs e )
        {
            // Items are added to cbRep while the form loads, and that raises this event. The flag
            // keeps those early changes from running a query before the commands and date range
            // are ready.
            if (bReportReady)
            {
                Session1();
            }
        }
        #endregion
        #region report purchase
        /// <summary>
        /// Reads cbRep.SelectedIndex at call time, so the report that runs is always the one shown
        /// in the combo.
        /// </summary>
        private void Session1()
        {
            // The database kind decides which set of view and table names is queried. Both paths
            // fill the same tables and views, so the grid setup is shared.
            if (FrmMain.piDatabase == 1)
            {
                this.Session3(cbRep.SelectedIndex);
                return;
            }
            // Any value of piDatabase other than 1, including 0, goes to Session2.
            this.Session2(cbRep.SelectedIndex);
        }

        /// <summary>
        /// Runs one report against the views used when piDatabase is not 1. ConRecords is the cbRep
        /// index.
        /// </summary>
        private void Session2(int ConRecords)
        {
            // The wait cursor stays until the end of the method, after the connection is closed.
            Cursor.Current = Cursors.WaitCursor;
            // The date is turned into text and back so the time of day is dropped, and the query
            // starts at midnight of the chosen start day.
            DateTime dtStart2 = DateTime.Parse(dtStart.Value.ToShortDateString());
            // The end bound is midnight after the chosen end day, and the queries compare with
            // "<", so the whole end day is included. For example, picking 1 Mar to 31 Mar gives
            // the bounds 1 Mar 00:00 and 1 Apr 00:00.
            DateTime dtEnd2 = DateTime.Parse(dtEnd.Value.ToShortDateString()).AddDays(1);

            // The queries use positional "?" markers, so start_date must stay the first parameter
            // and end_date the second, in the order SetCommandParameters added them.
            dbcmdOt.Parameters["start_date"].Value = dtStart2;
            dbcmdOt.Parameters["end_date"].Value = dtEnd2;
            // The grid is unbound before the tables are cleared and reloaded, so it does not
            // redraw against half-filled tables.
            gd.DataSource = null;
            gd.MainView = null;

            if ((FrmMain.ConnectionDb.State == ConnectionState.Closed))
            {
                // Load closes the connection at its end, so a run normally opens it here and
                // closes it again below.
                FrmMain.ConnectionDb.Open();
            }

            // The case numbers follow the order in which the report names were added to cbRep
            // during load: 0 is detail, 1 is cycle and 2 is comparison. Adding or reordering combo
            // items means changing this switch as well.
            switch (ConRecords)
            {
                case 0:
                    try
                    {
                        // Both tables of the detail report are emptied before loading, so rows
                        // from an earlier run or date range do not remain.
                        this.dsInventory1.PurchaseDetailR.Clear();
                    }
                    catch { }
                    try
                    {
                        this.dsInventory1.PurchaseR.Clear();
                    }
                    catch 
                    {
                    }

                    // The purchase rows and then the adjustment rows are loaded into the same
                    // table. The second Load appends to the first, so the grid shows both
                    // together.
                    dbcmdOt.CommandText = "SELECT * FROM v_insellreportr WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                                         " (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no";
                    try
                    {
                        // If this read throws, the catch leaves these rows out of the table and
                        // the next query still runs with the same parameters.
                        this.dsInventory1.PurchaseR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    dbcmdOt.CommandText = "SELECT * FROM v_inselladjreportr WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY purchase_date, purchase_no";
                    try
                    {
                        this.dsInventory1.PurchaseR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // Detail rows go into PurchaseDetailR, which the grid reaches through its
                    // level nodes. That lets gvDate show them as child rows under each header.
                    dbcmdOt.CommandText = "SELECT * FROM v_insellreportd WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no, item_line";
                    try
                    {
                        // Child rows for the detail report. The grid's level nodes find them
                        // through the dataset relations.
                        this.dsInventory1.PurchaseDetailR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    dbcmdOt.CommandText = "SELECT * FROM v_inselladjreportd WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY purchase_date, purchase_no, item_line";
                    try
                    {
                        this.dsInventory1.PurchaseDetailR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // The view is bound only after all loads for this report have finished, so the
                    // record count shown reflects the complete set.
                    gd.DataSource = this.itemPer;
                    // The main view is set after the data source, once the tables are complete.
                    gd.MainView = gvDate;
                    // The count shown is of itemPer, that is, header rows. Detail rows are not
                    // counted.
                    Showtoolbar1(itemPer);
                    break;
                case 1:
                    try
                    {
                        // Only Purchase is cleared, because the cycle report has no child table of
                        // its own.
                        this.dsInventory1.Purchase.Clear();
                    }
                    catch { }
                    dbcmdOt.CommandText = "SELECT * FROM v_insellreportr WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                                         " (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no";
                    try
                    {
                        // The same two header queries as the detail report, loaded into Purchase
                        // instead of PurchaseR.
                        this.dsInventory1.Purchase.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    dbcmdOt.CommandText = "SELECT * FROM v_inselladjreportr WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY purchase_date, purchase_no";
                    try
                    {
                        this.dsInventory1.Purchase.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // The cycle report shows a flat list of purchase and adjustment headers, using
                    // gridView2 as the main view.
                    gd.DataSource = itemWh;
                    gd.MainView = gridView2;
                    // The status count is of the combined purchase and adjustment header rows in
                    // Purchase.
                    Showtoolbar1(itemWh);
                    break;
                case 2:
                    try
                    {
                         // Only the comparison table is cleared. The detail and cycle tables keep
                         // rows from earlier runs until their own report runs again.
                         this.dsInventoryR1.PurchaseDetail.Clear();
                    }
                    catch { }

                    // The comparison report reads from a separate dataset, dsInventoryR1, whose
                    // culture is th-TH. It uses gridView1, the view that carries the group
                    // summaries.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseDetail WHERE (license_no = '" + FrmMain.pszFalse +
                        "') AND (item_flag = '" + FrmMain.pszFalse +
                        "') AND (com_flag = '" + FrmMain.pszFalse +
                        "') AND (purchase_date >= ?) AND (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no";
                    try
                    {
                        this.dsInventoryR1.PurchaseDetail.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // Adjustment detail rows are appended to the same table, and the filter uses
                    // adj_flag where the query above uses com_flag.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseAdjDetail WHERE (license_no = '" + FrmMain.pszFalse +
                        "') AND (item_flag = '" + FrmMain.pszFalse +
                        "') AND (adj_flag = '" + FrmMain.pszFalse +
                        "') AND (purchase_date >= ?) AND (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no, item_line";
                    try
                    {
                        this.dsInventoryR1.PurchaseDetail.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    gd.DataSource = itemMode;
                    gd.MainView = gridView1;
                    Showtoolbar1(itemMode);
                    break;
                // An index outside 0 to 2, such as -1 before any report is picked, loads nothing.
                // The grid is left with no source and no main view.
                default: break;
            }

            // The connection was opened only if it was closed, and it is closed here after every
            // report type, including an unknown index.
            FrmMain.ConnectionDb.Close();
            // The default cursor is restored whichever case ran.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs one report against the view and table names used when piDatabase is 1. ConRecords
        /// is the cbRep index.
        /// </summary>
        private void Session3(int ConRecords)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Same date handling as Session2: the time is dropped and the end is exclusive at
            // midnight after the chosen end day.
            DateTime dtStart2 = DateTime.Parse(dtStart.Value.ToShortDateString());
            DateTime dtEnd2 = DateTime.Parse(dtEnd.Value.ToShortDateString()).AddDays(1);

            // Both values are assigned before any query in the switch runs, so every query of this
            // run shares the same range.
            dbcmdOt.Parameters["start_date"].Value = dtStart2;
            dbcmdOt.Parameters["end_date"].Value = dtEnd2;
            gd.DataSource = null;
            gd.MainView = null;

            if ((FrmMain.ConnectionDb.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionDb.Open();
            }

            // Same case order as Session2. Only the view and table names in the queries differ for
            // this database kind.
            switch (ConRecords)
            {
                case 0:
                    try
                    {
                        this.dsInventory1.PurchaseDetailR.Clear();
                    }
                    catch { }
                    try
                    {
                        this.dsInventory1.PurchaseR.Clear();
                    }
                    catch
                    {
                    }

                    // For this database kind, the detail report's header rows come from summary
                    // views.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseSummary WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                                         " (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no";
                    try
                    {
                        this.dsInventory1.PurchaseR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // As in Session2, this second Load appends the adjustment summary to the
                    // purchase summary already in PurchaseR.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseAdjSummary WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY purchase_date, purchase_no";
                    try
                    {
                        this.dsInventory1.PurchaseR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // Child rows come from the expense summary and then the expense detail view,
                    // both appended to PurchaseDetailR.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseExpSummary WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no, item_line";
                    try
                    {
                        this.dsInventory1.PurchaseDetailR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseExpDetail WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY purchase_date, purchase_no, item_line";
                    try
                    {
                        this.dsInventory1.PurchaseDetailR.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    gd.DataSource = this.itemPer;
                    gd.MainView = gvDate;
                    Showtoolbar1(itemPer);
                    break;
                case 1:
                    try
                    {
                        this.dsInventory1.Purchase.Clear();
                    }
                    catch { }
                    // This query orders by purchase_no only. Session2's cycle query orders by
                    // license_no, date and number.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseSummary WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                                         " (purchase_date < ?) ORDER BY purchase_no";
                    try
                    {
                        this.dsInventory1.Purchase.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // Adjustment headers are appended to Purchase after the purchase headers.
                    dbcmdOt.CommandText = "SELECT * FROM v_siPurchaseSummaryAdj WHERE (license_no = '" + FrmMain.pszFalse + "') AND (purchase_date >= ?) AND" +
                      " (purchase_date < ?) ORDER BY purchase_date, purchase_no";
                    try
                    {
                        this.dsInventory1.Purchase.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    gd.DataSource = itemWh;
                    gd.MainView = gridView2;
                    Showtoolbar1(itemWh);
                    break;
                case 2:
                    try
                    {
                        this.dsInventoryR1.PurchaseDetail.Clear();
                    }
                    catch { }

                    // Reads the siPurchaseDetail table directly, and filters on detail_flag where
                    // Session2 uses com_flag.
                    dbcmdOt.CommandText = "SELECT * FROM siPurchaseDetail WHERE (license_no = '" + FrmMain.pszFalse +
                        "') AND (item_flag = '" + FrmMain.pszFalse +
                        "') AND (detail_flag = '" + FrmMain.pszFalse +
                        "') AND (purchase_date >= ?) AND (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no";
                    try
                    {
                        this.dsInventoryR1.PurchaseDetail.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    // Filters on adjust_flag where Session2 uses adj_flag. The rows are appended
                    // to the same table.
                    dbcmdOt.CommandText = "SELECT * FROM siPurchaseAdjDetail WHERE (license_no = '" + FrmMain.pszFalse +
                        "') AND (item_flag = '" + FrmMain.pszFalse +
                        "') AND (adjust_flag = '" + FrmMain.pszFalse +
                        "') AND (purchase_date >= ?) AND (purchase_date < ?) ORDER BY license_no, purchase_date, purchase_no, item_line";
                    try
                    {
                        this.dsInventoryR1.PurchaseDetail.Load(dbcmdOt.ExecuteReader());
                    }
                    catch { }

                    gd.DataSource = itemMode;
                    gd.MainView = gridView1;
                    Showtoolbar1(itemMode);
                    break;
                default: break;
            }

            // Closed after every report type, including the default case that loads nothing.
            FrmMain.ConnectionDb.Close();
            Cursor.Current = Cursors.Default;
        }

        #endregion
        /// <summary>
        /// The status bar shows the number of rows visible through the view, formatted with the
        /// application's number format.
        /// </summary>
        private void Showtoolbar1(System.Data.DataView a)
        {
            // pszRecord labels the count and pszNumberF formats it. For example, 1234 rows under
            // an n0 format in en-US would show as 1,234 after the label and colon.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + @":" + a.Count.ToString(FrmMain.pszNumberF);
        }

        #region Add wordword in arlist
        /// <summary>
        /// This fills a list with the words whose wrd_reg equals txt, using the current language's
        /// name column.
        /// </summary>
        private void SetWordWord(string txt, ArrayList context)
        {
            // The filter string is built by concatenation, so txt must not contain a single quote.
            itemPurchaseDetail.RowFilter = "wrd_reg = '" + txt + "'";
            // For these groups an "all items" entry with an empty key is added first, so it
            // appears at the top of the lookup.
            if (txt == "com_type" || txt == "purchase_no" || txt == "FreNumber")
            {
                // Of the groups Load asks for, purchase_no and FreNumber receive this entry, so
                // the mode and kait lists both begin with it.
                context.Add(new MiscTable(string.Empty, FrmMain.GetWord("AllItems")));
            }
            // The count comes from the binding context of the filtered view, so it is the number
            // of rows left after the filter.
            int count = this.BindingContext[itemPurchaseDetail].Count;
            for (int i = 0; i < count; i++)
            {
                try
                {
                    // The key column is the same for every language. Only the shown name switches
                    // between the Thai and the English column.
                    if (FrmMain.psLanguage == "TH")
                    {
                        // Both values are cast to string. A row whose number or name is DBNull
                        // throws on the cast, the catch skips that row, and the loop goes on.
                        context.Add(new MiscTable((string)itemPurchaseDetail[i]["number"], (string)itemPurchaseDetail[i]["name"]));
                    }
                    else
                    {
                        // For any language other than TH, the English name column is used.
                        context.Add(new MiscTable((string)itemPurchaseDetail[i]["number"], (string)itemPurchaseDetail[i]["name_eng"]));
                    }
                }
                catch
                {

                }
            }
        }
        #endregion

        /// <summary>
        /// This reruns the report for the current type and dates without changing cbRep.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Calls Session1 directly, so the report is queried again with new dates even when the
            // report type has not changed; SelectedIndexChanged would not fire in that case.
            Session1();
        }
    }
}
