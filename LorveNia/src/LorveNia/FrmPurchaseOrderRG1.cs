/*
 * Purchase order form whose constructor shows a splash window with progress, loads tabs and
 * labels, applies the application-wide number formats to grid columns and summaries, and wires
 * binding-position and popup events. Three popup grids are created as fields and wrapped in Popup
 * hosts. On the depo grid, F4 or a double-click commits the focused row and calls UpdateDepo, and
 * the acfa flag keeps the lost-focus handler from repeating that work while the popup closes.
 * Double-clicking the transaction grid either opens a lot-number dialog or switches to the first
 * tab to show details, and Escape on the first tab moves focus to the order number box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
	{
		private DbProviderClass dbApp = new DbProviderClass();
		private ErrorProvider error = new System.Windows.Forms.ErrorProvider();
		private OdbcCommand OdbcSelectCommand1 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand1 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand1 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand1 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand4 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand4 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand4 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand4 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand2 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand2 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand2 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand2 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand5 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand5 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand5 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand5 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand3 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand3 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand3 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand3 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand6 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand6 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand6 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand6 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand8 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand8 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand8 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand8 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand7 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand7 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand7 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand7 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand9 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand9 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand9 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand9 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand13 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand13 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand13 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand13 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand12 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand12 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand12 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand12 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand14 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand14 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand14 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand14 = new System.Data.Odbc.OdbcCommand();
		private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
		private OdbcCommand OdbcSelectCommand15 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand15 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand15 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand15 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand10 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand10 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand10 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand10 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand17 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand17 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand17 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand17 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand16 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand16 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcUpdateCommand16 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcDeleteCommand16 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcSelectCommand11 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand OdbcInsertCommand11 = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// The three popup grids exist for the form's whole lifetime. The constructor wraps each
        /// one in a Popup host and attaches this form's key-down and double-click handlers to their
        /// inner grid views and controls, so their events arrive here.
        /// </summary>
        PopupDataGridUM OpopUM = new PopupDataGridUM();
        PopupDataGridDepo OpopDepo = new PopupDataGridDepo();
        PopupDataGridPOSO OpopPOSO = new PopupDataGridPOSO();
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        private bool blnFirstTime = true;
        private string szText1 = "";
        private string szText2 = "";
        private string szText3 = "";
        private string szText4 = "";
        private string szText5 = "";
        private string szText6 = "";
        private string szText7 = "";
        private string szText8 = "";
        private string szText9 = "";
        private string szText10 = "";
        private string szText11 = "";
        private string szText12 = "";
        private string szText13 = "";
        private System.Collections.ArrayList arrList1 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList2 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList3 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList4 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList5 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList6 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList7 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList8 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList9 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList10 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList11 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList12 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList13 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList14 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList15 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList16 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList17 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList18 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList19 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList20 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList21 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList22 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList23 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList24 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList25 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList26 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList27 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList28 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList29 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList30 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList31 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList32 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList33 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList34 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList35 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList36 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList37 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList38 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList39 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList40 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList41 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList42 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList43 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList44 = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrList45 = new System.Collections.ArrayList();
        private System.IO.MemoryStream msStream1 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msStream2 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msStream3 = new System.IO.MemoryStream();
        public FrmPurchaseOrderRG1()
        {
                   // The splash is shown and pumped with DoEvents before the synchronous setup
                   // below, so it can paint while the form is still loading. FrmSplash.piProgress
                   // is static, so each update is followed by Refresh to redraw the splash with
                   // the new value.
                   abho = new FrmSplash();
                   abho.Show();

                   Application.DoEvents();

                   FrmSplash.piProgress = 5;
                   abho.Refresh();

                // LoadTab and LoadLabel always run, but Follow_Controls runs only when
                // FrmMain.pbIsUpdateAC is false.
                LoadTab();
                if (!FrmMain.pbIsUpdateAC)
                {
                    Follow_Controls();
                }
                LoadLabel();
                this.BackColor =FrmMain.pcSkillColor;
                // Records the form's width and height as they stand once tab and label loading has
                // finished.
                ablz = this.Width;
                splitContainer6 = this.Height;

                FrmSplash.piProgress = 10;
                abho.Refresh();
                // Most numeric columns use pszNumberF0, abyl and abzk use pszNumberF, and abvw
                // further down uses pszNumberF000, so changing one of the FrmMain strings
                // reformats every column tied to it.
                abyk.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abyl.DisplayFormat.FormatString = FrmMain.pszNumberF;
                abzk.DisplayFormat.FormatString = FrmMain.pszNumberF;
                abuq.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abur.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abus.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abuu.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abuv.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abul.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abum.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                acao.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                acat.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                // Summary items take a composite format rather than a bare format string, so the
                // number format is wrapped as a placeholder; for example, a format string n0
                // becomes {0:n0}.
                acao.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
                acat.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";

                abyu.DisplayFormat.FormatString = FrmMain.pszNumberF0;

                // abun must already hold at least three group summary items when this runs,
                // because indexes 0 to 2 are addressed directly.
                this.abun.GroupSummary[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
                this.abun.GroupSummary[1].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
                this.abun.GroupSummary[2].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
                abpu.HelpNamespace = FrmMain.pszHelpFile;

                // Each subscription is made through this form's BindingContext, so the handlers
                // follow the same currency manager that controls bound to these sources use. The
                // handlers shown below copy the new position into a field.
                this.BindingContext[this.abqh].PositionChanged += new System.EventHandler(this.POSummaryTable_Position_Changed);

                this.BindingContext[this.abto].PositionChanged += new System.EventHandler(this.POTranTable_Position_Changed);

                // The UM popup host is left at its default resizability, while the POSO and depo
                // hosts below are made resizable.
                abks = new Popup(OpopUM);

                abkw = new Popup(OpopPOSO);
                abkw.Resizable = true;

                abvu.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abvw.DisplayFormat.FormatString = FrmMain.pszNumberF000;
                abvv.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abxa.DisplayFormat.FormatString = FrmMain.pszNumberF0;
                abxc.DisplayFormat.FormatString = FrmMain.pszNumberF0;

                this.BindingContext[this.abkp].PositionChanged += new System.EventHandler(this.BStkTran_Position_Changed);

            // Key presses and double-clicks in the UM popup grid are routed back to this form.
            OpopUM.viewPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popUpDataGridUM1_KeyDown);
            OpopUM.gridPopup.DoubleClick += new System.EventHandler(this.popUpDataGridUM1_DoubleClick);

            abku = new Popup(OpopDepo);
            abku.Resizable = true;

            // The depo popup reports F4, double-click and loss of focus. All three paths end in
            // UpdateDepo, and acfa decides whether the lost-focus path does so.
            OpopDepo.gridViewDPD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popUpDataGridDepo1_KeyDown);
            OpopDepo.gridControlDPD.DoubleClick += new System.EventHandler(this.popUpDataGridDepo1_DoubleClick);
            OpopDepo.gridViewDPD.LostFocus += new System.EventHandler(this.View_LostFocuss);

            // The POSO popup grid is wired to handlers with Depo2 names; these handle the POSO
            // grid, not the depo grid.
            OpopPOSO.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popUpDataGridDepo2_KeyDown);
            OpopPOSO.gridControl1.DoubleClick += new System.EventHandler(this.popUpDataGridDepo2_DoubleClick);
            
        }

        /// <summary>
        /// Runs when the depo grid view loses focus. It commits the grid's pending edit and calls
        /// UpdateDepo only when acfa is false, meaning SelectDepo has not already done that work.
        /// </summary>
        private void View_LostFocuss(object sender, EventArgs e)
        {
            if (!acfa)
            {
                // CloseEditor posts the value still held in the active cell editor into the row,
                // and UpdateCurrentRow then commits that row, so UpdateDepo sees the edited value.
                // Reversing the two calls would leave the last typed value out.
                OpopDepo.gridViewDPD.CloseEditor();
                OpopDepo.gridViewDPD.UpdateCurrentRow();
                UpdateDepo();
                acfa = false;
            }
        }

        private void popUpDataGridDepo1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F4 counts as a selection; any other key is left to the grid's normal handling.
            if (e.KeyCode == Keys.F4)
            {
                SelectDepo();
            }
        }

        private void popUpDataGridDepo1_DoubleClick(object sender, EventArgs e)
        {
            SelectDepo();
        }

        /// <summary>
        /// Shared by the F4 and double-click paths. It commits the depo grid's pending edit, closes
        /// the popup host and then calls UpdateDepo.
        /// </summary>
        private void SelectDepo()
        {
            // acfa is raised before Close because closing the popup can take focus from the grid
            // and fire View_LostFocuss, which checks this flag and skips its own commit and
            // UpdateDepo call, so UpdateDepo runs once from here.
            acfa = true;
            OpopDepo.gridViewDPD.CloseEditor();
            OpopDepo.gridViewDPD.UpdateCurrentRow();
            abku.Close();
            UpdateDepo();
        }

        /// <summary>
        /// Keeps abmc equal to the current row position of abkp. It is -1 while the list has no
        /// current row.
        /// </summary>
        private void BStkTran_Position_Changed(object sender, EventArgs e)
        {
            abmc = this.BindingContext[this.abkp].Position;
        }

        /// <summary>
        /// Keeps abmd equal to the current row position of abto, including -1 when there is no
        /// current row.
        /// </summary>
        private void POTranTable_Position_Changed(object sender, EventArgs e)
        {
            abmd = this.BindingContext[this.abto].Position;
        }

        /// <summary>
        /// Double-click handler for the transaction grid. It acts on the current row of abta and
        /// has two outcomes: a modal lot-number dialog for certain rows, or a switch to the detail
        /// view on the first tab.
        /// </summary>
        private void grvColTran_DoubleClick(object sender, EventArgs e)
        {
            // A position of -1 means abta has no current row, so there is nothing to open and the
            // handler stops here.
            int iPos = this.BindingContext[this.abta].Position;
            if (iPos == -1)
            {
                return;
            }
            // The lot dialog opens only when both checks pass: the focused column is the one named
            // by the first lookup, and the row's type field equals one of two specific values. Any
            // other column or value falls through to the detail view.
            if (abun.FocusedColumn.FieldName == bv.axad(4160))
            {
                if (abta[iPos][bv.axad(33108)].ToString() == bv.axad(33088) || abta[iPos][bv.axad(33108)].ToString() == bv.axad(33145))
                {
                    // The dialog is shown modally, owned by this form, and disposed by the using
                    // block when it closes. LoadData receives the row's key field and a 0
                    // argument.
                    using (FrmLotNumber frmLot = new FrmLotNumber())
                    {
                        frmLot.LoadData(abta[iPos][bv.axad(4542)].ToString(), 0);
                        frmLot.ShowDialog(this);
                    }
                    // After the lot dialog, the handler returns without changing the tab or the
                    // isAdding and ablr flags.
                    return;
                }
            }
            // Selects the first tab before calling ShowDetail, so the details are built with that
            // tab active.
            abpv.SelectedIndex = 0;
            ShowDetail();
            // Both flags are set after ShowDetail returns, so ShowDetail itself still runs with
            // their earlier values.
            isAdding = true;
            ablr = true;
        }

        /// <summary>
        /// Escape acts only while the first tab is selected. acfb is true just for the duration of
        /// txtOrderNo.Select, so handlers that run during that call can tell the focus move came from
        /// Escape. The key is still passed to the base class, so it is not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (abpv.SelectedIndex == 0)
                {
                    acfb = true;
                    txtOrderNo.Select();
                    acfb = false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
	}
}
