/*
 * Runs a purchase order form: the constructor shows a splash with progress, builds the controls,
 * applies number formats from FrmMain, and wires the position-change, key and double-click
 * handlers that follow. Three Popup wrappers host the unit, depot and PO/SO grids. The depot grid
 * commits its edit and calls Checking_PONo either when F4 or a double-click applies a choice, or
 * when the grid loses focus while aenr is false. The position handlers copy the current row
 * indexes of advn and aeam into adws and chargeRow. The many command, list and string fields are
 * declared here with empty initial values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.IO;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using System.Linq;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        #region Generated
        #region Generated Code
        /// <summary>
        /// Form-wide objects created once per form instance and shared by every handler below,
        /// including the three popup grid controls that the constructor wraps in Popup instances.
        /// </summary>
        private System.Windows.Forms.ErrorProvider eP = new ErrorProvider();
        DbProviderClass DbProvider = new DbProviderClass();
        System.Data.Odbc.OdbcCommand cmd = new OdbcCommand();
        System.Data.DataTable dtTemp = new DataTable();
        PopupDataGridUM PopUpUM = new PopupDataGridUM();
        PopupDataGridDepo PopDepo = new PopupDataGridDepo();
        PopupDataGridPOSO PopPOSO = new PopupDataGridPOSO();
        GeneralPurpose gp = new GeneralPurpose();
        #endregion

        #region Generated Calc
        public FrmPurchaseOrderRG1C()
        {
            // The splash is shown and pumped with DoEvents before InitializeComponent, so it can
            // paint while the slower control construction blocks the UI thread.
            adsz = new FrmSplash() ;
            adsz.Show();
            System.Windows.Forms.Application.DoEvents();
            // piProgress is a static on FrmSplash; each value set here takes effect on the
            // following Refresh call, 5 before building controls and 10 after.
            FrmSplash.piProgress = 5;
            adsz.Refresh();
            // InitializeComponent must run before LoadLabel, the format settings and the
            // BindingContext lookups, because all of them touch controls that it creates.
            InitializeComponent();
            LoadLabel();

            // *** Begin Person Color ***
            this.BackColor = FrmMain.pcSkillColor;
            // *** End Person Color ***

            adwp = this.Width;
            // adwp and adwo hold the width and height the form has right after InitializeComponent
            // and the colour change, before any later resize.
            adwo = this.Height;
            FrmSplash.piProgress = 10;
            adsz.Refresh();
            // Most columns use the whole-number format pszNumberF0, aeci uses pszNumberF and aecy
            // uses pszNumberF000, all read from FrmMain when the form is built, so later changes
            // there do not reach an open form.
            this.aeci.DisplayFormat.FormatString = FrmMain.pszNumberF;
            this.aebs.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            adzt.HelpNamespace = FrmMain.pszHelpFile;
            // Subscribing through this.BindingContext ties each handler to the currency manager of
            // this form; a different binding context for the same source would raise no events
            // here.
            this.BindingContext[adzz].PositionChanged += new System.EventHandler(dvMaster_PositionChanged);
            this.BindingContext[aeam].PositionChanged += new System.EventHandler(dvDetail_PositionChanged);
            advr = new Popup(PopUpUM);

            // The PO/SO popup is made resizable, but the unit popup advr is not.
            advv = new Popup (PopPOSO);
            advv.Resizable = true;

            this.aecu.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.aejn.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.aecy.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.aekd.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.aecw.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.aeeh.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.aeej.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            
            this.BindingContext[advn].PositionChanged += new System.EventHandler(dv_PositionChanged);
            // Both Enter-style paths into the unit popup, a key in its view and a double-click on
            // its grid, go to the handlers GridView_KeyDown and GridControl_DoubleClick.
            PopUpUM.viewPopup.KeyDown += new KeyEventHandler(GridView_KeyDown);
            PopUpUM.gridPopup.DoubleClick += new EventHandler(GridControl_DoubleClick);

            advt = new Popup(PopDepo);
            advt.Resizable = true;
            // The depot popup has three exits into Checking_PONo: F4 and double-click through
            // Apply_Depo, and losing focus through Popup_DepoClosed.
            PopDepo.gridViewDPD.KeyDown += new KeyEventHandler(GridView_DepoKeyDown);
            PopDepo.gridControlDPD.DoubleClick += new EventHandler( GridControl_DepoDoubleClick);
            PopDepo.gridViewDPD.LostFocus += new EventHandler( Popup_DepoClosed);

            PopPOSO.gridView1.KeyDown += new KeyEventHandler(GridView_PO_SOKeyDown);
            PopPOSO.gridControl1.DoubleClick += new EventHandler(GridControl_PO_SODoubleClick);
        }

        private void Popup_DepoClosed(object sender, EventArgs e)
        {
            // aenr is set to true by Apply_Depo; while it stays true, a later loss of focus does
            // not commit the row or run Checking_PONo a second time.
            if (aenr == false)
            {
                // CloseEditor then UpdateCurrentRow push a value still being typed into the bound
                // row, so Checking_PONo reads the edited data.
                PopDepo.gridViewDPD.CloseEditor();
                PopDepo.gridViewDPD.UpdateCurrentRow();
                Checking_PONo();
                aenr = false;
            }
        }

        private void GridView_DepoKeyDown(object sender, KeyEventArgs e)
        {
            int i = e.KeyValue;
            // KeyValue is compared as an int, so modifier keys held with F4 do not change the
            // match.
            if (i == 115) Apply_Depo(); // F4
        }

        private void GridControl_DepoDoubleClick(object sender, EventArgs e)
        {
            Apply_Depo();
        }

        void Apply_Depo()
        {
            // aenr is raised before advt.Close(), because closing the popup can move focus away
            // from the grid and fire Popup_DepoClosed during the close.
            aenr = true;
            PopDepo.gridViewDPD.CloseEditor();
            PopDepo.gridViewDPD.UpdateCurrentRow();
            advt.Close();
            Checking_PONo();
        }

        private void dv_PositionChanged(object sender, EventArgs e)
        {
            // adws always holds the current row index of advn, updated on every position change,
            // including the change to -1 when the list is empty.
            adws = this.BindingContext[advn].Position;
        }

        private void dvDetail_PositionChanged(object sender, EventArgs e)
        {
            // chargeRow mirrors the current position of aeam in the same way, so other code can
            // read the detail row index without asking the BindingContext.
            chargeRow = this.BindingContext[aeam].Position;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                // Escape is handled only when tab page 0 of adzu is selected; on other pages it
                // goes straight to the base handling.
                if (this.adzu.SelectedIndex == 0)
                {
                    // aens is true only for the duration of aene.Select(), so code that runs
                    // during that focus change can tell it apart from a normal one; it is cleared
                    // right after.
                    aens = true;
                    aene.Select();
                    aens = false;
                }
            }
            // The key is always passed on to the base class, so this override adds behaviour to
            // Escape without consuming it.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ms is created with the form and is always disposed here; aenq is checked for
                // null first, as it is not created in the field initializers shown.
                this.ms.Dispose();
                if (aenq != null)
                    aenq.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region My Declaration
        ToolTip ToPurchaseInv = new ToolTip();
        System.IO.MemoryStream ms = new System.IO.MemoryStream();

        #region Declare Accounting Integration
        
        /// <summary>
        /// Each of these OdbcCommand fields is a separate object created with the form, so commands
        /// can keep their own text and parameters between calls without sharing one instance.
        /// </summary>
        private OdbcCommand cmd05 = new OdbcCommand();
        private OdbcCommand cmd06 = new OdbcCommand();
        private OdbcCommand cmd07 = new OdbcCommand();
        private OdbcCommand cmd08 = new OdbcCommand();
        private OdbcCommand cmd09 = new OdbcCommand();
        private OdbcCommand cmd10 = new OdbcCommand();
        private OdbcCommand cmd11 = new OdbcCommand();
        private OdbcCommand cmd12 = new OdbcCommand();
        private OdbcCommand cmd13 = new OdbcCommand();
        private OdbcCommand cmd14 = new OdbcCommand();
        private OdbcCommand cmd15 = new OdbcCommand();
        private OdbcCommand cmd16 = new OdbcCommand();
        private OdbcCommand cmd17 = new OdbcCommand();
        private OdbcCommand cmd18 = new OdbcCommand();
        private OdbcCommand cmd19 = new OdbcCommand();
        private OdbcCommand cmd20 = new OdbcCommand();
        private OdbcCommand cmd21 = new OdbcCommand();
        private OdbcCommand cmd22 = new OdbcCommand();
        private OdbcCommand cmd23 = new OdbcCommand();
        private OdbcCommand cmd24 = new OdbcCommand();
        private OdbcCommand cmd25 = new OdbcCommand();
        private OdbcCommand cmd26 = new OdbcCommand();
        private OdbcCommand cmd27 = new OdbcCommand();
        private OdbcCommand cmd28 = new OdbcCommand();
        private OdbcCommand cmd29 = new OdbcCommand();
        private OdbcCommand cmd30 = new OdbcCommand();
        private OdbcCommand cmd31 = new OdbcCommand();
        private OdbcCommand cmdCurrSO = new OdbcCommand();
        private OdbcCommand cmd33 = new OdbcCommand();
        private OdbcCommand cmd34 = new OdbcCommand();
        private OdbcCommand cmd35 = new OdbcCommand();
        private OdbcCommand cmd36 = new OdbcCommand();
        private OdbcCommand cmd37 = new OdbcCommand();
        private OdbcCommand cmd38 = new OdbcCommand();
        private OdbcCommand cmd39 = new OdbcCommand();
        private OdbcCommand cmd40 = new OdbcCommand();
        private OdbcCommand cmd41 = new OdbcCommand();
        private OdbcCommand cmd42 = new OdbcCommand();
        private OdbcCommand cmd43 = new OdbcCommand();
        private OdbcCommand cmd44 = new OdbcCommand();
        private OdbcCommand cmd45 = new OdbcCommand();
        private OdbcCommand cmd46 = new OdbcCommand();
        private OdbcCommand cmd47 = new OdbcCommand();
        private OdbcCommand cmd48 = new OdbcCommand();
        private OdbcCommand cmd49 = new OdbcCommand();
        private OdbcCommand cmd50 = new OdbcCommand();
        private OdbcCommand cmd51 = new OdbcCommand();
        private OdbcCommand cmd52 = new OdbcCommand();
        private OdbcCommand cmd53 = new OdbcCommand();
        private OdbcCommand cmd54 = new OdbcCommand();
        private OdbcCommand cmd55 = new OdbcCommand();
        private OdbcCommand cmd56 = new OdbcCommand();
        private OdbcCommand cmd57 = new OdbcCommand();

        #endregion

        /// <summary>
        /// These ArrayList fields start empty and live as long as the form, so anything added to
        /// them stays across calls until the code clears it.
        /// </summary>
        System.Collections.ArrayList pcArrayList = new ArrayList();
        System.Collections.ArrayList pcArrayList1 = new ArrayList();
        System.Collections.ArrayList pcArrayList2 = new ArrayList();
        System.Collections.ArrayList pcArrayList3 = new ArrayList();
        System.Collections.ArrayList pcArrayList4 = new ArrayList();
        System.Collections.ArrayList pcArrayList5 = new ArrayList();
        System.Collections.ArrayList pcArrayList6 = new ArrayList();
        System.Collections.ArrayList pcArrayList7 = new ArrayList();
        System.Collections.ArrayList pcArrayList8 = new ArrayList();
        System.Collections.ArrayList pcArrayList9 = new ArrayList();
        System.Collections.ArrayList pcArrayList10 = new ArrayList();
        System.Collections.ArrayList pcArrayList11 = new ArrayList();
        System.Collections.ArrayList pcArrayList12 = new ArrayList();
        System.Collections.ArrayList pcArrayList13 = new ArrayList();
        System.Collections.ArrayList pcArrayList14 = new ArrayList();
        System.Collections.ArrayList pcArrayList15 = new ArrayList();
        System.Collections.ArrayList pcArrayList16 = new ArrayList();
        System.Collections.ArrayList pcArrayList17 = new ArrayList();
        System.Collections.ArrayList pcArrayList18 = new ArrayList();
        System.Collections.ArrayList pcArrayList19 = new ArrayList();
        System.Collections.ArrayList pcArrayList20 = new ArrayList();
        System.Collections.ArrayList pcArrayList21 = new ArrayList();
        System.Collections.ArrayList pcArrayList22 = new ArrayList();
        System.Collections.ArrayList pcArrayList23 = new ArrayList();
        System.Collections.ArrayList pcArrayList24 = new ArrayList();
        System.Collections.ArrayList pcArrayList25 = new ArrayList();
        System.Collections.ArrayList pcArrayList26 = new ArrayList();
        System.Collections.ArrayList pcArrayList27 = new ArrayList();
        System.Collections.ArrayList pcArrayList28 = new ArrayList();
        System.Collections.ArrayList pcArrayList29 = new ArrayList();
        System.Collections.ArrayList pcArrayList30 = new ArrayList();
        System.Collections.ArrayList pcArrayList31 = new ArrayList();
        System.Collections.ArrayList pcArrayList32 = new ArrayList();
        System.Collections.ArrayList pcArrayList33 = new ArrayList();

        #region SQLCommandInitialization
        private OdbcCommand cmd58 = new OdbcCommand();
        #endregion
        /// <summary>
        /// isNew starts true, so the form begins in the state that treats the current order as new.
        /// </summary>
        private bool isNew = true;

        /// <summary>
        /// These string fields start as empty strings rather than null, so they can be concatenated
        /// or compared before any value is assigned.
        /// </summary>
        string pszStatus = "";
        string pszPONo = "";
        string pszPODate = "";
        string pszStockCode = "";
        string pszSupplierCode = "";
        string pszSupplierCodePK = "";


        /// <summary>
        /// pzCurrSOCode and pzSOCode are two separate string fields, both starting empty.
        /// </summary>
        string pzCurrSOCode = "";
        string pzSOCode = "";

        string pszBarcode = "";
        #endregion

    }
}
