/*
 * Sets up and drives a sales invoice window built on MDIForm. The constructor shows a splash
 * screen with progress steps, builds the controls, and moves or resizes some of them according to
 * FrmMain.piFormNo. It then sets numeric display formats and wraps the unit, quotation, order and
 * deposit popup grids in Popup objects. Keys and double-clicks on those grids call handlers in
 * this form. Three position-changed handlers keep the current row of three bound sources in bct,
 * bcu and bcv. The deposit popup's submit and lost-focus paths share the flag bui so that a submit
 * can prevent a second BOM grid update.
 */
using System;
using System.Windows.Forms;         // Needed for Keys
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Collections;           // Needed for Arraylist

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        ErrorProvider errorProvider = new ErrorProvider();
        DbProviderClass cnnDb = new DbProviderClass();

        /// <summary>
        /// Every OdbcCommand field below is created with no command text or connection when the
        /// form is constructed.
        /// </summary>
        OdbcCommand cmdBankFindSO = new OdbcCommand();
        OdbcCommand cmdTermFindSO = new OdbcCommand();
        OdbcCommand cmdMiscFindSO = new OdbcCommand();
        OdbcCommand cmdRemarkFindSO = new OdbcCommand();

        OdbcCommand cmdBankCustomerList = new OdbcCommand();
        OdbcCommand cmdCreditTermCustomerList = new OdbcCommand();
        OdbcCommand cmdRemarkCustomerList = new OdbcCommand();

        OdbcCommand cmdUOMList = new OdbcCommand();

        OdbcCommand cmdON = new OdbcCommand();  OdbcCommand cmdOI = new OdbcCommand();  OdbcCommand cmdOIB = new OdbcCommand();
        OdbcCommand cmdSOSI = new OdbcCommand();  OdbcCommand cmdSJSI = new OdbcCommand();
        OdbcCommand cmdSIDN = new OdbcCommand();  OdbcCommand cmdSOSO = new OdbcCommand();  OdbcCommand cmdSQSO = new OdbcCommand();
        OdbcCommand cmdARSI = new OdbcCommand();    OdbcCommand cmdARDN = new OdbcCommand();    OdbcCommand cmdCLNo = new OdbcCommand();    OdbcCommand cmdMLNo = new OdbcCommand();

        OdbcCommand cmdSO_BOM = new OdbcCommand();  OdbcCommand cmdSO_MDF = new OdbcCommand();   OdbcCommand cmdSO_Paper = new OdbcCommand();
        OdbcCommand cmdSI_BOM = new OdbcCommand();  OdbcCommand cmdSQ_MDF = new OdbcCommand();   OdbcCommand cmdSQ_Paper = new OdbcCommand();
        OdbcCommand cmdSJ_BOM = new OdbcCommand();  OdbcCommand cmdSJ_MDF = new OdbcCommand();
        OdbcCommand cmdSQ_BOM = new OdbcCommand();  OdbcCommand cmdSIDN_BOM = new OdbcCommand();  OdbcCommand cmdSIDN_MDF = new OdbcCommand();

        OdbcCommand cmdON_No = new OdbcCommand();
        OdbcCommand cmdOI_No = new OdbcCommand();
        OdbcCommand cmdSJ_No = new OdbcCommand();
        OdbcCommand cmdSI_No = new OdbcCommand();

        OdbcCommand cmdSalesFeeAmount = new OdbcCommand();

        OdbcCommand cmdARCrNo = new OdbcCommand();

        OdbcCommand cmdPayFormAP = new OdbcCommand();

        OdbcCommand cmdOItemUpdate = new OdbcCommand();
        OdbcCommand cmdSQItemUpdate = new OdbcCommand();
        OdbcCommand cmdSOItemUpdate = new OdbcCommand();
        OdbcCommand cmdSJItemUpdate = new OdbcCommand();
        OdbcCommand cmdARSIItemUpdate = new OdbcCommand();
        OdbcCommand cmdARDNItemUpdate = new OdbcCommand();

        OdbcCommand cmdSO_UnitCost = new OdbcCommand();
        OdbcCommand cmdSQ_UnitCost = new OdbcCommand();
        OdbcCommand cmdSJ_UnitCost = new OdbcCommand();
        OdbcCommand cmdSI_UnitCost = new OdbcCommand();
        OdbcCommand cmdDN_UnitCost = new OdbcCommand();

        OdbcCommand cmdCashSales = new OdbcCommand();
        OdbcCommand cmdSaveCashSalesItem = new OdbcCommand();
        OdbcCommand cmdSaveCashSalesPayment = new OdbcCommand();
        OdbcCommand cmdSaveCashSalesAutoNumber = new OdbcCommand();

        OdbcCommand cmdSO_UpdateNotInStock = new OdbcCommand();
        OdbcCommand cmdSQ_UpdateNotInStock = new OdbcCommand();

        OdbcCommand cmdSalesPerson = new OdbcCommand();

        OdbcCommand cmdSJFindRelatedSO = new OdbcCommand();
        OdbcCommand cmdPlasticDimension = new OdbcCommand();

        OdbcCommand cmdQuery01 = new OdbcCommand();
        OdbcCommand cmdQuery02 = new OdbcCommand();
        OdbcCommand cmdQuery03 = new OdbcCommand();
        OdbcCommand cmdQuery04 = new OdbcCommand();
        OdbcCommand cmdQuery05 = new OdbcCommand();
        OdbcCommand cmdQuery06 = new OdbcCommand();
        OdbcCommand cmdQuery07 = new OdbcCommand();
        OdbcCommand cmdQuery08 = new OdbcCommand();
        OdbcCommand cmdQuery09 = new OdbcCommand();
        OdbcCommand cmdQuery10 = new OdbcCommand();
        OdbcCommand cmdQuery11 = new OdbcCommand();
        OdbcCommand cmdQuery12 = new OdbcCommand();
        OdbcCommand cmdQuery13 = new OdbcCommand();
        OdbcCommand cmdQuery14 = new OdbcCommand();
        OdbcCommand cmdQuery15 = new OdbcCommand();
        OdbcCommand cmdQuery16 = new OdbcCommand();
        OdbcCommand cmdQuery17 = new OdbcCommand();
        OdbcCommand cmdQuery18 = new OdbcCommand();
        OdbcCommand cmdQuery19 = new OdbcCommand();
        OdbcCommand cmdQuery20 = new OdbcCommand();

        /// <summary>
        /// Both tables start empty and have no columns.
        /// </summary>
        DataTable dtbL = new DataTable();
        DataTable dtbKP = new DataTable();

        ToolTip toolTip1 = new ToolTip();
        PopupDataGridUM pogdUM = new PopupDataGridUM();
        PopupDataGridSQ pogdSQ = new PopupDataGridSQ();
        PopupDataGridDepo pogdDepo = new PopupDataGridDepo();
        PopupDataGridPOSO pogdSO = new PopupDataGridPOSO();

        /// <summary>
        /// Starts as true for each new form instance.
        /// </summary>
        bool blnIsConfirmAddDebtorPo2 = true;

        GeneralPurpose classDoc = new GeneralPurpose();

        /// <summary>
        /// The exchange rate starts at 1.00 until other code assigns it.
        /// </summary>
        double dblCurrencyExRate = 1.00;

        /// <summary>
        /// Field initializers run before the constructor body, so these captions are read through
        /// FrmMain.GetWord once for each form instance.
        /// </summary>
        string strfrmCustomer = FrmMain.GetWord(16045);
        string strPaidAmount = FrmMain.GetWord(16041);
        string strItemNo = FrmMain.GetWord(16075);

        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        string strVoidEdit = "";

        string strInvoice = FrmMain.GetWord(16013);

        string strRefDocNo = "";

        string strPMC_No = ""; string strPMCNo_Key = "";

        ArrayList alSIC_NO = new ArrayList();

        /// <summary>
        /// All of these ArrayLists start empty. They hold untyped objects, so any code that reads
        /// them has to cast each element.
        /// </summary>
        ArrayList alItemOI_N_I = new ArrayList();
        ArrayList alItemKeyOI_N_I = new ArrayList();
        ArrayList alItemOI_N_N = new ArrayList();
        ArrayList alItemKeyOI_N_N = new ArrayList();
        ArrayList alQtyBalOI_N_N = new ArrayList();
        ArrayList alItemOI_Q_I = new ArrayList();
        ArrayList alItemKeyOI_Q_I = new ArrayList();
        ArrayList alItemOI_Q_N = new ArrayList();
        ArrayList alItemKeyOI_Q_N = new ArrayList();
        ArrayList alQtyBalOI_Q_N = new ArrayList();
        ArrayList alItemSQ = new ArrayList();
        ArrayList alItemKeySQ = new ArrayList();

        ArrayList alItemON_N_I = new ArrayList();
        ArrayList alItemKeyON_N_I = new ArrayList();
        ArrayList alItemON_N_N = new ArrayList();
        ArrayList alItemKeyON_N_N = new ArrayList();
        ArrayList alQtyBalON_N_N = new ArrayList();

        ArrayList alInputRefDocNo = new ArrayList();

        /// <summary>
        /// Holds one list for each BOM attribute. Each list starts empty with the form.
        /// </summary>
        ArrayList alItemBOMProductCode = new ArrayList();
        ArrayList alItemBOMDescription = new ArrayList();
        ArrayList alItemBOMStockKey = new ArrayList();
        ArrayList alItemBOMQty = new ArrayList();
        ArrayList alItemBOMUsage = new ArrayList();
        ArrayList alItemBOMUOM = new ArrayList();
        ArrayList alItemBOMUOMKey = new ArrayList();
        ArrayList alItemBOMFactor = new ArrayList();
        ArrayList alItemBOMUnitCost = new ArrayList();
        ArrayList alItemBOMAmount = new ArrayList();
        ArrayList alItemBOMRemark = new ArrayList();
        ArrayList alItemBOMSeq = new ArrayList();
        ArrayList alItemBOMSubSeq = new ArrayList();
        ArrayList alItemBOMMDFFabricContent = new ArrayList();
        ArrayList alItemBOMMDFFabricLabel = new ArrayList();
        ArrayList alItemBOMMDFShrinkageWarp = new ArrayList();
        ArrayList alItemBOMMDFShrinkageWeft = new ArrayList();
        ArrayList alItemBOMMDFWastage = new ArrayList();
        ArrayList alItemBOMMDFYarnUsed = new ArrayList();
        ArrayList alItemBOMMDFBobbinCount = new ArrayList();
        ArrayList alItemBOMMDFWarpCount = new ArrayList();

        /// <summary>
        /// Both streams start empty and live as long as the form does.
        /// </summary>
        MemoryStream memStream1 = new MemoryStream();
        MemoryStream memStream2 = new MemoryStream();

        /// <summary>
        /// The counter starts at 1, not 0.
        /// </summary>
        int intCounter = 1;

        ArrayList alItemBOMMDFWarpType = new ArrayList();
        ArrayList alItemBOMMDFWeftCount = new ArrayList();
        ArrayList alItemBOMMDFWeftType = new ArrayList();


        /// <summary>
        /// Shows the splash screen before InitializeComponent so that the user sees progress while
        /// the controls are being built.
        /// </summary>
        public FrmSalesInvoice()
        {
            axr = new FrmSplash();
            axr.Show();
            // DoEvents processes pending window messages, which lets the splash screen paint
            // before the blocking InitializeComponent call.
            Application.DoEvents();
            FrmSplash.piProgress = 5;
            axr.Refresh();

            InitializeComponent();

            // The quotation popup grid is wrapped in a resizable Popup. The grid's events are
            // connected further down.
            bbl = new Popup(pogdSQ);
            bbl.Resizable = true;

            // bcw keeps a copy of FrmMain.piFormNo for this instance. Only the values 1 and 3
            // change the layout below.
            bcw = FrmMain.piFormNo;

            // The non-short-circuit | evaluates both comparisons, but for bool operands the result
            // is the same as with ||.
            if (bcw == 1 | bcw == 3)
            {
                // Only form number 1 shrinks biy to 30 and moves bik to the position of bgk.
                if (bcw == 1)
                {
                    biy.Height = 30;
                    bik.Top = bgk.Top;
                    bik.Left = bgk.Left;
                }


                // For both form numbers, bme is fixed at height 193 and top 163. Four controls
                // then move up by 28 pixels, so a control at Top 300 ends up at 272.
                bme.Height = 193;
                bme.Top = 163;

                bps.Top = bps.Top - 28;
                bin.Top = bin.Top - 28;
                bim.Top = bim.Top - 28;
                bpr.Top = bpr.Top - 28;

            }

            // When FrmMain.pbIsUpdateAC is false, function_RestrictControls runs before the labels
            // are loaded.
            if (!FrmMain.pbIsUpdateAC)
            {
                function_RestrictControls();
            }

            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;

            // The width and height are recorded after any layout changes above.
            bcq = this.Width;
            bcp = this.Height;

            FrmSplash.piProgress = 10;
            axr.Refresh();

            // Most columns use pszNumberF0. bol and bmm use pszNumberF000.
            bov.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bol.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            blm.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bln.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            blo.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            blh.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bli.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bqe.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bqg.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // Each summary format is built by placing the numeric format between two words looked
            // up through GetWord.
            bqe.SummaryItem.DisplayFormat = FrmMain.GetWord(33802) + FrmMain.pszNumberF0 + FrmMain.GetWord(33803);
            bqg.SummaryItem.DisplayFormat = FrmMain.GetWord(33802) + FrmMain.pszNumberF0 + FrmMain.GetWord(33803);

            bga.HelpNamespace = FrmMain.pszHelpFile;

            // Hooked after InitializeComponent so that BindingContext can return the manager for
            // bgr.
            this.BindingContext[bgr].PositionChanged += new System.EventHandler(this.Change_Row);
            // The quotation popup sends KeyDown from both Edtshort and the popup itself to
            // gridView6_KeyDown, so either one can trigger the same handler.
            pogdSQ.Edtshort.KeyDown += new KeyEventHandler(gridView6_KeyDown);
            pogdSQ.Edtcode.DoubleClick += new EventHandler(gridView6_DoubleClick);
            pogdSQ.KeyDown += new KeyEventHandler(gridView6_KeyDown);

            bbj = new Popup(pogdUM);
            bbp = new Popup(pogdSO);
            bbp.Resizable = true;
            bmk.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bmm.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            bml.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bnp.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            bnr.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            // Each handler stores the new row position of its source in its own field.
            this.BindingContext[bbg].PositionChanged += new System.EventHandler(Change_Row_SO);
            this.BindingContext[bio].PositionChanged += new System.EventHandler(Change_Row_SIDN);
            this.BindingContext[buh].PositionChanged += new System.EventHandler(Change_Row_SQ);

            pogdUM.viewPopup.KeyDown += new KeyEventHandler(gridViewUM_KeyDown);
            pogdUM.gridPopup.DoubleClick += new EventHandler(gridViewUM_DoubleClick);

            pogdSO.gridView1.KeyDown += new KeyEventHandler(gridView3_KeyDown);
            pogdSO.gridControl1.DoubleClick += new EventHandler(gridView3_DoubleClick);

            // The deposit popup also listens for LostFocus so that edits are committed when focus
            // leaves its grid without an explicit submit.
            bbn = new Popup(pogdDepo);
            bbn.Resizable = true;

            pogdDepo.gridViewDPD.KeyDown += new KeyEventHandler(gridView7_KeyDown);
            pogdDepo.gridControlDPD.DoubleClick += new EventHandler(gridView7_DoubleClick);
            pogdDepo.gridViewDPD.LostFocus += new EventHandler(gridView7_LostFocus);
        }

        /// <summary>
        /// Always returns the base result, so Escape is still processed normally after the extra
        /// step below.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)     // For ESC button
        {
            if (keyData == Keys.Escape)
            {
                // Only when the first tab is selected is buj set to true around brm.Select(). Any
                // handler that reacts to this focus change while Select runs sees buj as true.
                if (bgb.SelectedIndex == 0)
                {
                    buj = true;
                    brm.Select();
                    buj = false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs the commit and BOM update only while bui is false. The submit path sets bui to true
        /// before closing the popup, so a focus loss caused by that close skips this duplicate
        /// work.
        /// </summary>
        private void gridView7_LostFocus(object sender, EventArgs e)
        {
            if (!bui)
            {
                // CloseEditor and then UpdateCurrentRow push any open cell edit into the row
                // before functionUpdateBOMGrid reads the grid.
                pogdDepo.gridViewDPD.CloseEditor();
                pogdDepo.gridViewDPD.UpdateCurrentRow();
                functionUpdateBOMGrid();

                bui = false;
            }

        }

        private void gridView7_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyValue 115 is Keys.F4, so F4 in the deposit grid submits just like a double-click.
            if (e.KeyValue == 115)
            {
                function_popup_Depo_submit();
            }
        }

        private void gridView7_DoubleClick(object sender, EventArgs e)
        {
            function_popup_Depo_submit();
        }

        /// <summary>
        /// Sets bui before anything else so that the LostFocus raised by closing the popup does not
        /// repeat the commit and update.
        /// </summary>
        private void function_popup_Depo_submit()
        {
            bui = true;
            pogdDepo.gridViewDPD.CloseEditor();
            pogdDepo.gridViewDPD.UpdateCurrentRow();
            // The popup is closed before functionUpdateBOMGrid runs, so the BOM grid is refreshed
            // after the deposit rows are committed.
            bbn.Close();
            functionUpdateBOMGrid();
        }

        /// <summary>
        /// Records the order source's current position. A CurrencyManager reports -1 when its list
        /// is empty.
        /// </summary>
        private void Change_Row_SO(object sender, System.EventArgs e)
        {
            bct = this.BindingContext[bbg].Position;
        }

        private void Change_Row_SIDN(object sender, System.EventArgs e)
        {
            bcu = this.BindingContext[bio].Position;
        }

        private void Change_Row_SQ(object sender, System.EventArgs e)
        {
            bcv = this.BindingContext[buh].Position;
        }

        /// <summary>
        /// Opens the lot number dialog for the focused item row, but only in the lot column.
        /// </summary>
        private void gridViewItems_DoubleClick(object sender, System.EventArgs e)
        {
            int intPosition = this.BindingContext[biv].Position;

            // A position of -1 means there is no current row, so nothing happens.
            if (intPosition != -1)
            {
                if (blj.FocusedColumn.FieldName == "LOT_COLUMN")
                {
                    // Only rows with CONTROL_TYPE equal to CONTROL_TYPE_1 or CONTROL_TYPE_2 open
                    // the dialog. Other values are ignored.
                    if (biv[intPosition]["CONTROL_TYPE"].ToString() == "CONTROL_TYPE_1"
                        || biv[intPosition]["CONTROL_TYPE"].ToString() == "CONTROL_TYPE_2")
                    {
                        // The using block disposes the dialog once the modal ShowDialog returns.
                        using (FrmLotNumber frmLotNumber = new FrmLotNumber())
                        {
                            // Passes the row's STOCK_KEY as text, with 0 as the second argument.
                            frmLotNumber.LoadData(biv[intPosition]["STOCK_KEY"].ToString(), 0);
                            frmLotNumber.ShowDialog(this);
                        }
                    }
                }
            }
        }

    }
}
