/*
 * Handles the sales form's report design, detail-grid editing and item lookup. ProcessReport
 * builds an empty two-table dataset as the layout for a report opened in ReportDesigner, and
 * refreshes the report combo when the designer returns a new name. The quantity and amount editors
 * write into rows of piv, then call CalculateTotals so the totals follow each change. The pjc and
 * pjb flags decide whether an edit first calls EditRecord. Item entry goes through ProcessItemCode
 * or the lookup editor handlers, which coordinate through the pju and pjv flags and end in pyf for
 * the resolved code, while a per-row popup list feeds a unit back through PopupProcess and
 * PopUpQty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : LorveNia.MDIForm
    {
        #region Common Process

        /// <summary>
        /// Builds an empty report bound to a dataset shaped like ppm's detail and analysis tables,
        /// and opens it in ReportDesigner for the layout chosen in pot. pot must hold a selected
        /// value that parses as an integer, or int.Parse throws before anything is shown.
        /// </summary>
        private void ProcessReport()
        {
            pvn = "";

            Cursor.Current = Cursors.WaitCursor;

            SODataSet dsDailySale = new SODataSet();

            pgm = new XtraReport();
            // The same integer from pot is passed here and to the designer's iID below, so the
            // report and the designer refer to the same layout.
            piz.CreateReport(pgm, int.Parse(pot.SelectedValue.ToString()));

            // Clone copies only the columns and constraints, not the rows, so the designer works
            // against the table structure with no data.
            DataTable dtTable = ppm.Tables["dtInventoryDetail"].Clone();
            dsDailySale.Tables.Add(dtTable);

            dtTable = ppm.Tables["dtInventoryAnalysis"].Clone();
            dsDailySale.Tables.Add(dtTable);

            DataRelation rel;
            DataColumn dc1 = dsDailySale.Tables["dtInventoryDetail"].Columns["InventoryID"];
            DataColumn dc2 = dsDailySale.Tables["dtInventoryAnalysis"].Columns["TransactionNumber"];
            // Links each detail row's InventoryID to the analysis rows with the same
            // TransactionNumber, which lets the report reach analysis rows under their detail row.
            // The two columns need compatible types or the relation cannot be built.
            rel = new DataRelation("dtInventoryAnalysis", dc1, dc2);
            dsDailySale.Relations.Add(rel);

            pgm.DataSource = dsDailySale;
            // DataMember makes the detail table the report's main list; the analysis rows are
            // reached through the relation named dtInventoryAnalysis.
            pgm.DataMember = "dtInventoryDetail";

            ReportDesigner rd = new ReportDesigner();
            rd.iID = int.Parse(pot.SelectedValue.ToString());
            rd.szRepType = plm;
            rd.xrDesignPanel.OpenReport(pgm);

            // The finally block runs even if the dialog throws, so the designer is always disposed
            // and a saved name still refreshes the combo.
            try
            {
                rd.ShowDialog();
            }
            finally
            {
                // A non-empty szNewName after the dialog means a layout was saved under that name;
                // it is then selected in the refreshed combo.
                if (!string.IsNullOrEmpty(rd.szNewName))
                {
                    RefreshComboBox(rd.szNewName);
                }
                rd.Dispose();
            }
        }

        /// <summary>
        /// Reloads the report list in pot and selects the entry that starts with sCode. It acts
        /// only when pmr is on its first index and pot currently has a selection; otherwise nothing
        /// changes.
        /// </summary>
        private void RefreshComboBox(string sCode)
        {
            int iIndex = pmr.SelectedIndex;
            if (iIndex == 0)
            {
                int itemp = pot.SelectedIndex;
                int ip = -1;
                if (itemp != ip)
                {
                    // pot is pointed at plp while plo is cleared and refilled by
                    // piz.SetComboBoxRep, then bound back to plo so the combo shows the new list.
                    pot.DataSource = plp;
                    plo.Clear();
                    piz.SetComboBoxRep(plm, plo);
                    pot.DataSource = plo;
                    // FindString matches by prefix and returns -1 when nothing matches, which
                    // leaves pot with no selection.
                    pot.SelectedIndex = pot.FindString(sCode);
                }
            }
        }

        /// <summary>
        /// When the designer loads, this finds its design panel through the designer host and sets
        /// ReportPrintOptions and PrintingSystem to false on its report, looking both up by name
        /// through the component model.
        /// </summary>
        private void rtp_LoadingDesigner(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel designPanel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;

            PropertyDescriptor property;

            property = TypeDescriptor.GetProperties(designPanel.Report)["ReportPrintOptions"];
            property.SetValue(designPanel.Report, false);

            property = TypeDescriptor.GetProperties(designPanel.Report)["PrintingSystem"];
            property.SetValue(designPanel.Report, false);
        }

        #endregion Common Process

        #region Default Event

        /// <summary>
        /// Runs only when psx is enabled: it resizes the form's controls through piz and sets
        /// FrmMain.pbIsDebtor and pjs to true.
        /// </summary>
        private void FrmSalesCS_Load(object sender, EventArgs e)
        {
            if (psx.Enabled)
            {
                piz.RefreshAutoSize(this, bv.axad(84277));
                FrmMain.pbIsDebtor = true;
                pjs = true;
            }
        }

        private void GetCustomer()
        {
            piz.GetCustomerTable(pmv.Buyer);
        }

        #endregion Default Event

        #region DataEditorEventHandlers

        /// <summary>
        /// Spreads the amount typed into textItemNo over the piv rows in proportion to OrderQty,
        /// zeroing the field at bv.axad(16512) and writing each share to bv.axad(16555). pjq is a
        /// one-shot gate: the handler works only while it is set and clears it at the end. An
        /// amount that does not parse, or that is zero or negative, leaves the rows unchanged.
        /// </summary>
        private void txtUseSAmt_EditValueChanged(object sender, EventArgs e)
        {
            if (!pjq)
            {
                return;
            }

            double dUseAmt = 0;

            try
            {
                double.TryParse(textItemNo.Text, out dUseAmt);
            }
            catch
            { }

            double dTotalQty = 0;
            double dTempAmt = 0;
            double dAllocatedAmt = 0;

            if (!(dUseAmt > 0))
            {
                return;
            }

            // The first pass sums OrderQty over all rows; a row whose value is missing or not a
            // double counts as zero.
            for (int i = 0; i < piv.Count; i++)
            {
                double dTempQty = 0;
                try
                {
                    dTempQty = (double)piv[i]["OrderQty"];
                }
                catch { }
                if (dTempQty != 0)
                {
                    dTotalQty += dTempQty;
                }
            }

            // Each row before the last gets its share rounded with FrmMain.piDecimal and
            // FrmMain.pMRound. The last row takes the remainder, so the shares add up to the
            // amount. With 100 over three rows of quantity 1 and 2 decimals, the rows get 33.33,
            // 33.33 and 33.34.
            for (int i = 0; i < piv.Count; i++)
            {
                double dTempQty = 0;
                try
                {
                    dTempQty = (double)piv[i]["OrderQty"];
                }
                catch { }

                if (dTempQty != 0)
                {
                    if (i == piv.Count - 1)
                    {
                        dTempAmt = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dUseAmt - dAllocatedAmt), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        dTempAmt = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dUseAmt * dTempQty / dTotalQty), FrmMain.piDecimal, FrmMain.pMRound));
                        dAllocatedAmt += dTempAmt;
                    }

                    piv[i][bv.axad(16512)] = 0;
                    piv[i][bv.axad(16555)] = dTempAmt;
                    // Commits the pending edit on the row so the later reads and CalculateTotals
                    // see the new values.
                    piv[i].EndEdit();
                }
            }

            CalculateTotals();

            pjq = false;
        }

        /// <summary>
        /// Writes the quantity typed into pno to the field at bv.axad(17250) of every piv row, then
        /// recalculates totals. It acts only while pjc or pjb is set. pku holds the last quantity
        /// applied, so an unchanged value does nothing. Text that does not parse gives 0, which is
        /// applied like any other value unless pku is already 0.
        /// </summary>
        private void txtUseQty_EditValueChanged(object sender, EventArgs e)
        {
            if (!pjc && !pjb)
            {
                return;
            }

            double dQty = 0;

            try
            {
                double.TryParse(pno.Text, out dQty);
            }
            catch
            { }

            if (dQty == pku)
            {
                return;
            }

            for (int i = 0; i < piv.Count; i++)
            {
                piv[i][bv.axad(17250)] = dQty;
                piv[i].EndEdit();
            }

            CalculateTotals();

            pku = dQty;
        }

        #endregion DataEditorEventHandlers

        #region Use PopupWindow to input Customer ID

        private void psxItem_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            LoadSales();
        }

        /// <summary>
        /// Any key other than Enter, Tab, Up and Down opens the popup, so those keys still move
        /// between fields.
        /// </summary>
        private void psxItem_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Enter) && (e.KeyCode != Keys.Tab) && (e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down))
            {
                LoadSales();
            }
        }

        /// <summary>
        /// Every typed character is swallowed, so the field's text changes only through the popup.
        /// </summary>
        private void psxItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Fills the popup grid with a list that fits the current piv row, then shows piy over the
        /// focused cell. A row marked Selected gets the units for its item in pme. Other rows get
        /// pmd from FillNameChoices when their type matches bv.axad(64356) or bv.axad(33145);
        /// otherwise pmf is refilled for the row's value at bv.axad(18387).
        /// </summary>
        private void LoadSales()
        {
            int iPos = BindingContext[piv].Position;
            // Position is -1 when piv has no current row, and then no popup is opened.
            if (iPos == -1)
            {
                return;
            }
            bool bSelected = (bool)piv[iPos]["Selected"];

            if (bSelected)
            {
                string sItemID = piv[iPos][bv.axad(4542)].ToString();
                FrmMain.SetDataGridComboUnitSetMany(sItemID, pme);
                pix.gridPopup.DataSource = pme;
            }
            else
            {
                string sType = piv[iPos][bv.axad(33108)].ToString().Trim();
                if (sType == bv.axad(64356) || sType == bv.axad(33145))
                {
                    FillNameChoices();
                    pix.gridPopup.DataSource = pmd;
                }
                else
                {
                    pmf.Clear();
                    FrmMain.SetComboBoxDataUN(piv[iPos][bv.axad(18387)].ToString(), pmf);
                    pix.gridPopup.DataSource = pmf;
                }
            }

            Rectangle rect;
            // The popup is anchored to the focused cell of pqu on the first tab page and of prw on
            // any other page, so it opens over the cell being edited.
            if (pqs.SelectedTabPageIndex == 0)
            {
                rect = FrmMain.GetCellRect(pqu, pqu.FocusedRowHandle, pqu.FocusedColumn);
            }
            else
            {
                rect = FrmMain.GetCellRect(prw, prw.FocusedRowHandle, prw.FocusedColumn);
            }
            piy.Show(gridControlDetail, rect);
        }

        /// <summary>
        /// Key code 13 is Enter, which takes the focused popup row the same way a double click
        /// does. F4 closes the popup and returns focus to pqu without taking a value.
        /// </summary>
        private void gvUM_KeyDown(object sender, KeyEventArgs e)
        {
            int i = e.KeyValue;
            switch (i)
            {
                case 13:
                    PopupProcess();
                    break;

                case (int)Keys.F4:
                    piy.Close();
                    pqu.Focus();
                    break;
            }
        }

        private void gcUM_DoubleClick(object sender, EventArgs e)
        {
            PopupProcess();
        }

        #endregion Use PopupWindow to input Customer ID

        #region GridViewEventhandlers

        /// <summary>
        /// Copies the focused popup row's colId value into the delivery column of the grid on the
        /// current tab and closes the popup. It then converts quantities for the new unit through
        /// PopUpQty, and starts editing the record if no edit is in progress.
        /// </summary>
        private void PopupProcess()
        {
            // A list that shows no row gives no cell value, and nothing is taken then.
            if (((ColumnView)pix.viewPopup).GetFocusedRowCellValue(pix.colId) == null) return;
            string strUnit = ((ColumnView)pix.viewPopup).GetFocusedRowCellValue(pix.colId).ToString();

            // Both branches run the same steps and differ only in grid and column: pqu with
            // colDelivery on the first tab, prw with colDelivery1 otherwise.
            int i = pqs.SelectedTabPageIndex;
            if (i == 0)
            {
                pqu.SetFocusedRowCellValue(colDelivery, ((ColumnView)pix.viewPopup).GetFocusedRowCellValue(pix.colId));
                piy.Close();
                pqu.Focus();
                pqu.FocusedColumn = colDelivery;
            }
            else
            {
                prw.SetFocusedRowCellValue(colDelivery1, ((ColumnView)pix.viewPopup).GetFocusedRowCellValue(pix.colId));
                piy.Close();
                prw.Focus();
                prw.FocusedColumn = colDelivery1;
            }

            PopUpQty(strUnit);

            // When neither pjc nor pjb is set, EditRecord is called to start editing and pjl
            // records the change; during an edit only the values change.
            if (!pjc && !pjb)
            {
                EditRecord();
                pjl = true;
            }
        }

        /// <summary>
        /// Sets UOMRate on row pkc to the factor for sUnit and recomputes OrderQty as UseQty times
        /// that factor, rounded with FrmMain.piDecimal and FrmMain.pMRound. Rows not marked
        /// Selected are left unchanged. With a UseQty of 3 and a factor of 12, OrderQty becomes 36.
        /// </summary>
        private void PopUpQty(string sUnit)
        {
            if (!(bool)piv[pkc]["Selected"])
            {
                return;
            }
            string sItemID = piv[pkc][bv.axad(4542)].ToString();

            double dFactorU = FrmMain.GetPriceManyUnits(sItemID, sUnit);

            // A factor of 0 from GetPriceManyUnits falls back to the item's value at
            // bv.axad(85014) in pna. If the item is not in pna, the factor stays 0 and OrderQty
            // becomes 0.
            if (dFactorU == 0)
            {
                int iTemp = pna.Find(sItemID);
                if (iTemp != -1)
                {
                    dFactorU = (double)pna[iTemp][bv.axad(85014)];
                }
            }

            double dQty = 0;
            try
            {
                // A missing or non-double UseQty leaves dQty at 0, which sets OrderQty to 0.
                dQty = (double)piv[pkc].Row["UseQty"];
            }
            catch
            { }

            piv[pkc].Row["UOMRate"] = dFactorU;

            if (dQty != 0)
            {
                piv[pkc].Row["OrderQty"] = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dQty * dFactorU), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                piv[pkc].Row["OrderQty"] = 0;
            }
            piv[pkc].EndEdit();

            CalculateTotals();
        }

        private void SetGridEnabled(bool bEnabled)
        {
            gridControlDetail.Enabled = bEnabled;
        }

        /// <summary>
        /// Colours the pqy cell of the focused row by type: LightBlue, LightGray or LightGreen for
        /// the matching bv.axad values. Other types and all other cells keep their colours. The
        /// type is read from row pkc of piv, and a failed read leaves it empty.
        /// </summary>
        private void gvEditSL_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string sType = "";

            try
            {
                sType = piv[pkc][bv.axad(33108)].ToString();
            }
            catch
            { }

            if (e.RowHandle != view.FocusedRowHandle)
            {
                return;
            }
            if (e.Column.Name != pqy.Name)
            {
                return;
            }

            if (sType == bv.axad(18222))
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            else if (sType == bv.axad(33090))
            {
                e.Appearance.BackColor = Color.LightGray;
            }
            else if (sType == bv.axad(33088) || sType == bv.axad(33145))
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Follows the same edit-start logic as Editor_Modified, and also sets pjf so that
        /// repositoryItemQty_Leave processes the quantity when the editor is left.
        /// </summary>
        private void QtyEditor_EditValueChanged(object sender, EventArgs e)
        {
            if (!pjc && !pjb)
            {
                EditRecord();
                pjl = true;
            }
            pjf = true;
        }

        private void Editor_Modified(object sender, EventArgs e)
        {
            if (!pjc && !pjb)
            {
                EditRecord();
                pjl = true;
            }
        }

        /// <summary>
        /// Sets pjb and pjl when an edit starts, without calling EditRecord. Once pjb is set, later
        /// Modified and EditValueChanged events skip EditRecord.
        /// </summary>
        private void Editor_BeginEdit(object sender, EventArgs e)
        {
            if (!pjc && !pjb)
            {
                pjb = true;
                pjl = true;
            }
        }

        /// <summary>
        /// Jumps to the inventory record of the current row's item: pmr moves to index 2, the
        /// toolbar is disabled and ppb is positioned on the item. It does nothing when
        /// FrmMain.pbIsInventory is false, piv is empty, the item code is blank or pqu has no
        /// focused data row. ReloadInventory runs first when ppb is empty, so Find has rows to
        /// search.
        /// </summary>
        private void gvEditSL_DoubleClick(object sender, EventArgs e)
        {
            if (!FrmMain.pbIsInventory)
            {
                return;
            }
            if (piv.Count <= 0)
            {
                return;
            }

            string sItemID = piv[BindingContext[piv].Position][bv.axad(4542)].ToString().Trim();

            if (string.IsNullOrEmpty(sItemID) || pqu.GetFocusedDataRow() == null)
            {
                return;
            }
            if (ppb.Count == 0)
            {
                ReloadInventory();
            }

            pmr.SelectedIndex = 2;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            BindingContext[ppb].Position = ppb.Find(sItemID);
        }

        /// <summary>
        /// Blocks typing in the grid for rows whose type matches bv.axad(64267) or bv.axad(4577).
        /// </summary>
        private void gvEditSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iPos = BindingContext[piv].Position;
            string sType = piv[iPos].Row[bv.axad(33108)].ToString().Trim();
            if (sType == bv.axad(64267) || sType == bv.axad(4577))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resolves a typed or scanned code to an item for row pkc and applies it through pyf. It
        /// returns at once when pkc is -1. A message is shown for a code that cannot be resolved,
        /// and for a combined code whose expiry cannot be parsed.
        /// </summary>
        private void ProcessItemCode(string sInput)
        {
            bool bNextLine = false;
            bool bNotFound = true;

            if (pkc == -1)
            {
                return;
            }

            string sCode = sInput;
            // Codes longer than 25 characters are treated as a combined barcode. Characters 2 to
            // 15 hold the item code, the last 6 hold the expiry date, and the batch runs from
            // position 18 up to 8 characters before the end. For a 30-character code that is 4
            // batch characters at positions 18 to 21. A shorter code is looked up as it is.
            if (sCode.Length > 25)
            {
                string sBatch = "";
                string sExpiry = "";
                sInput = sCode.Substring(2, 14);
                sExpiry = sCode.Substring(sCode.Length - 6, 6);
                sBatch = sCode.Substring(18, sCode.Length - 26);
                DateTime dExpiry;
                if (!DateTime.TryParseExact(sExpiry, bv.axad(84256), new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out dExpiry))
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                // RowFilter is cleared so Find searches every row of pqn. Sort is switched to the
                // lookup key because DataView.Find searches on the sort columns, and the previous
                // sort is put back afterwards.
                pqn.RowFilter = "";
                string sSort = pqn.Sort;
                pqn.Sort = bv.axad(19219);
                int iRow = pqn.Find(sInput);
                if (iRow != -1)
                {
                    // When the code part is found in pqn, it is replaced by that row's value at
                    // bv.axad(4542); otherwise the code part itself is written to the row.
                    sInput = pqn[iRow][bv.axad(4542)].ToString();
                }
                pqn.Sort = sSort;

                piv[pkc][bv.axad(4542)] = sInput;
                piv[pkc][bv.axad(17936)] = sBatch;
                // The expiry was checked above: last six characters that do not match the expected
                // format stop the entry before the row is changed.
                piv[pkc][bv.axad(17979)] = dExpiry;
                piv[pkc].EndEdit();

                sCode = sInput;
                // FrmMain.pbIsPOSNextLine makes a combined code add a new row once it has been
                // processed, through the bNextLine step at the end.
                if (FrmMain.pbIsPOSNextLine)
                {
                    bNextLine = true;
                }
            }

            ItemSetDetail itemSet = new ItemSetDetail();
            if (string.IsNullOrEmpty(sCode))
            {
                return;
            }

            // The code is resolved in order: sCode itself through pye, then FrmMain.GetItemID,
            // then FrmMain.GetItemIDManyUnits. A candidate counts as found only when pye returns a
            // non-empty result for it.
            if (string.IsNullOrEmpty(pye(sCode)))
            {
                sInput = FrmMain.GetItemID(sCode);
                if (!string.IsNullOrEmpty(sInput))
                {
                    sCode = sInput;
                    if (!string.IsNullOrEmpty(pye(sCode)))
                    {
                        bNotFound = false;
                    }
                }
                else
                {
                    // GetItemIDManyUnits is tried only when GetItemID returned nothing. Its result
                    // also carries a unit, which is written to the row after pyf.
                    itemSet = FrmMain.GetItemIDManyUnits(sCode);
                    if (!string.IsNullOrEmpty(itemSet.ItemID))
                    {
                        sCode = itemSet.ItemID;
                        if (!string.IsNullOrEmpty(pye(sCode)))
                        {
                            bNotFound = false;
                        }
                    }
                }
            }
            else
            {
                bNotFound = false;
            }

            if (bNotFound)
            {
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                pyf(sCode);
                // The unit is written only when itemSet carries an item ID, which it can get here
                // only from the multi-unit lookup.
                if (!string.IsNullOrEmpty(itemSet.ItemID))
                {
                    piv[pkc][bv.axad(18387)] = itemSet.UnitOfMeasure;
                    piv[pkc].EndEdit();
                }
            }

            // For a combined code in next-line mode, the current row is committed, a new row is
            // added to piv and the grid is refreshed. Focus then moves to colSymbol on the row
            // below, so the next scan fills that row.
            if (bNextLine)
            {
                pqu.UpdateCurrentRow();
                BindingContext[piv].AddNew();
                BindingContext[piv].EndCurrentEdit();
                gridControlDetail.RefreshDataSource();
                pqu.FocusedColumn = colSymbol;
                pqu.FocusedRowHandle = pqu.FocusedRowHandle + 1;
                gridControlDetail.Focus();
            }

            pqu.Focus();
        }

        #endregion GridViewEventhandlers

        #region Item LookUp Editor

        /// <summary>
        /// Applies the item picked in the lookup to the current row. pju is set by clicks and key
        /// presses on the editor, so only changes the user started are processed, and it is cleared
        /// once the value is applied. EditRecord is called first when no edit is in progress.
        /// </summary>
        private void lookUpItem_EditValueChanged(object sender, EventArgs e)
        {
            if (pju && !pjc && !pjb)
            {
                EditRecord();
            }

            if (!pju)
            {
                return;
            }

            pjv = false;
            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            string sValue = "";
            try
            {
                sValue = lookUp.EditValue.ToString();
            }
            catch
            { }

            // The editor value is posted and the row is updated before pyf, so the row already
            // holds the picked value when pyf runs.
            pqu.PostEditor();
            pqu.CloseEditor();
            pqu.UpdateCurrentRow();
            pyf(sValue);

            SendKeys.Send(bv.axad(64415));
            SendKeys.Send(bv.axad(64415));

            pju = false;
        }

        /// <summary>
        /// Any text change sets pjv, so Validating treats the typed text as a pending entry.
        /// </summary>
        private void lookUpItem_TextChanged(object sender, EventArgs e)
        {
            pjv = true;
        }

        /// <summary>
        /// Applies a typed entry when focus leaves the lookup, but only when pjv is set and the
        /// editor holds a value. pjv is cleared afterwards whether or not a value was applied.
        /// </summary>
        private void lookUpItem_Validating(object sender, CancelEventArgs e)
        {
            if (!pjv)
            {
                return;
            }

            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            string sValue = "";
            try
            {
                sValue = lookUp.EditValue.ToString();
            }
            catch
            { }

            if (!string.IsNullOrEmpty(sValue))
            {
                pqu.PostEditor();
                pqu.CloseEditor();
                pqu.UpdateCurrentRow();
                pyf(sValue);
                SendKeys.Send(bv.axad(64415));

                if (!pjc && !pjb)
                {
                    EditRecord();
                }
            }

            pjv = false;
        }

        /// <summary>
        /// Stores the popup's height and width in pjw and pjx each time it closes. If pju was not
        /// set, it is set now and the editor text is put back to pky.
        /// </summary>
        private void lookUpItem_CloseUp(object sender, CloseUpEventArgs e)
        {
            Control popupWindow = (sender as IPopupControl).PopupWindow;
            if (popupWindow != null)
            {
                pjw = popupWindow.Size.Height;
                pjx = popupWindow.Size.Width;
            }

            if (pju)
            {
                return;
            }

            pju = true;
            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            lookUp.Text = pky;
        }

        private void lookUpItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            pju = true;
        }

        private void lookUpItem_Click(object sender, EventArgs e)
        {
            pju = true;
        }

        /// <summary>
        /// Handles text typed into the lookup that is not in its list. A non-empty EditValue goes
        /// through ProcessItemCode. Otherwise pju is cleared when the search text resolves through
        /// pye. Setting e.Handled tells the editor that the new value was dealt with here.
        /// </summary>
        private void lookUpItem_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            string sValue = "";
            try
            {
                sValue = lookUp.EditValue.ToString();
            }
            catch
            { }

            if (!string.IsNullOrEmpty(sValue))
            {
                ProcessItemCode(sValue);
                SendKeys.Send(bv.axad(64415));
            }
            else if (!string.IsNullOrEmpty(pvd.SearchText) && !string.IsNullOrEmpty(pye(pvd.SearchText)))
            {
                pju = false;
            }

            pjv = false;
            e.Handled = true;
        }

        /// <summary>
        /// When FrmMain.pbIsOnlineInv is set, piz.GetInventorySIx is called with pnf.Inventory each
        /// time before the list opens.
        /// </summary>
        private void lookUpItem_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                piz.GetInventorySIx(pnf.Inventory);
            }
        }

        /// <summary>
        /// Left empty; work done before the list opens happens in lookUpItem_QueryPopUp.
        /// </summary>
        private void lookUpItem_Popup(object sender, EventArgs e)
        {
        }

        #endregion Item LookUp Editor

        #region Quantity Editor

        /// <summary>
        /// Applies the typed quantity when the quantity editor loses focus. It runs only while pjc
        /// or pjb is set and pjf shows a change since the last run; pjf is cleared at the end. The
        /// value comes from the editor's pending value or, if that is empty, from the cell's
        /// display text.
        /// </summary>
        private void repositoryItemQty_Leave(object sender, EventArgs e)
        {
            bool bValid = true;
            double dQty = 0;
            double dBaseQty = 0;
            double dRatio = 0;
            double dUOMRate = 0;
            double dAmount = 0;

            if (!pjc && !pjb || !pjf)
            {
                return;
            }

            string sQty = "";
            try
            {
                sQty = pqu.EditingValue.ToString();
            }
            catch
            { }
            if (string.IsNullOrEmpty(sQty))
            {
                sQty = pqu.GetFocusedRowCellDisplayText(pqy).ToString();
            }

            int iRow = pkc;
            try
            {
                double.TryParse(sQty, out dQty);
            }
            catch
            {
                bValid = false;
            }

            try
            {
                dUOMRate = (double)piv[iRow].Row["UOMRate"];
            }
            catch
            { }

            try
            {
                dBaseQty = (double)piv[iRow].Row[bv.axad(16636)];
            }
            catch
            { }

            // A non-zero quantity is stored in UseQty, and also in the field at bv.axad(18322)
            // while pjc is set. OrderQty is UseQty times UOMRate, so 4 at a rate of 6 gives 24.
            // When plh equals plj, the amount is set from GetPromotionValue using the item, the
            // value in pnb's current row and the quantity. A zero or unparsed quantity sets UseQty
            // and OrderQty to 0.
            if (bValid && dQty != 0)
            {
                if (iRow != -1)
                {
                    piv[iRow].Row["UseQty"] = dQty;
                    if (pjc)
                    {
                        piv[iRow].Row[bv.axad(18322)] = dQty;
                    }

                    if (dUOMRate != 0)
                    {
                        piv[iRow].Row["OrderQty"] = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dQty * dUOMRate), FrmMain.piDecimal, FrmMain.pMRound));
                        if (plh == plj)
                        {
                            dAmount = GetPromotionValue(piv[iRow].Row[bv.axad(4542)].ToString(), pnb[BindingContext[pnb].Position][bv.axad(18157)].ToString(), dQty);
                            piv[iRow].Row[bv.axad(16512)] = 0;
                            piv[iRow].Row[bv.axad(16555)] = dAmount;
                        }
                    }

                    // For the two matching types with no base quantity yet, the field at
                    // bv.axad(16636) is derived from the ratio in pna. The quantity is multiplied
                    // by the ratio when the row's unit equals the inventory unit and divided
                    // otherwise, rounded to 5 places. A quantity of 2 with a ratio of 0.5 gives 1
                    // or 4.
                    string sType = piv[iRow].Row[bv.axad(33108)].ToString().Trim();
                    if ((sType == bv.axad(64356) || sType == bv.axad(33145)) && dBaseQty == 0)
                    {
                        int iInv = pna.Find(piv[iRow].Row[bv.axad(4542)].ToString());
                        if (iInv != -1)
                        {
                            try
                            {
                                dRatio = (double)pna[iInv][bv.axad(61169)];
                            }
                            catch
                            { }

                            if (dRatio != 0)
                            {
                                if (piv[iRow][bv.axad(18387)].ToString().Trim() == pna[iInv][bv.axad(18387)].ToString().Trim())
                                {
                                    piv[iRow].Row[bv.axad(16636)] = System.Math.Round(dQty * dRatio, 5);
                                }
                                else
                                {
                                    piv[iRow].Row[bv.axad(16636)] = System.Math.Round(dQty / dRatio, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                piv[iRow].Row["UseQty"] = 0;
                piv[iRow].Row["OrderQty"] = 0;
            }

            if (pqy.VisibleIndex != 0)
            {
                piv[iRow].EndEdit();
                CalculateTotals();
            }

            pjf = false;
        }

        #endregion Quantity Editor
    }
}
