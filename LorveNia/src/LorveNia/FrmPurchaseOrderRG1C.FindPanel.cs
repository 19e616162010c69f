/*
 * Builds a worksheet from the rows of aelc that pass the aejy grid's active filter, and runs the
 * order-number box aene: a popup find list, key handling, validation while adding or navigating,
 * renumbering, and grid drag-and-drop. The number box and the bound view adzz share state through
 * several fields. isAdding and isEditing hold the form mode. adxp holds the number accepted while
 * adding, and adwd records that it was accepted. adxt is the number the box falls back to.
 * Navigation always goes through this.BindingContext[adzz].Position, and AskSaveChanges runs
 * before the position moves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using SpreadsheetGear.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        #region "UI Events and Methods"
        private void fosabUpdate()
        {
            Cursor.Current = Cursors.WaitCursor;

            #region Used report name as sheet name

            string strSheetName = "";
            string strCurrentTap = aejq.Text;
            strSheetName = strCurrentTap;
            if (aelc.Count == 0)
                LoadPurchaseHistory();
            // If the grid filter cannot be turned into a row filter string, the empty catch leaves
            // aelc unfiltered, so every row is exported.
            try { aelc.RowFilter = aejy.ActiveFilterCriteria.LegacyToString(); }
            catch { }
            int i;
            for (i = 0; i < aelc.Count; i++)
            {
                #region Populate data to New DataRow Value

                // Each matching row of aelc adds one row to advp, and every column of advp is
                // filled from the aelc column of the same name. Every advp column must therefore
                // exist in aelc.
                advp.Rows.Add();
                foreach (DataColumn dcColumn in advp.Columns)
                {
                    advp.Rows[i][dcColumn.ColumnName] = aelc[i][dcColumn.ColumnName];
                }
                advp.Rows[i].EndEdit();
                #endregion
            }
            // Clearing the filter after the copy leaves aelc showing all rows again for the rest
            // of the form.
            aelc.RowFilter = "";
            #endregion Used report name as sheet name

            // The workbook set is used only under its lock, and the finally block releases it even
            // if a cell write throws.
            aekx.GetLock();
            try
            {
                IWorkbook workbook = aekx.ActiveWorkbook;
                IWorksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = strSheetName;
                IRange range = worksheet.Cells["A1"];
                // With SetDataFlags.None the copy writes the table's column names into row 1 and
                // the data from row 2. The lines below then overwrite row 1 with the grid column
                // captions.
                range.CopyFromDataTable(advp, SetDataFlags.None);
                IRange range2 = worksheet.Cells;
                range2["A1"].Formula = aejz.Caption;
                range2["B1"].Formula = aeka.Caption;
                range2["C1"].Formula = aekb.Caption;
                range2["D1"].Formula = aekc.Caption;
                range2["E1"].Formula = aekd.Caption;
                range2["F1"].Formula = aeki.Caption;
                range2["G1"].Formula = aeke.Caption;
                range2["H1"].Formula = aekf.Caption;
                range2["I1"].Formula = aekg.Caption;
                
                range2["J1"].Formula = aekh.Caption;
                range2["K1"].Formula = aekj.Caption;
                range2["L1"].Formula = aela.Caption;
                range2["M1"].Formula = aekn.Caption;
                range2["N1"].Formula = aeld.Caption;
                range2["O1"].Formula = aenj.Caption;
                range2["P1"].Formula = aele.Caption;
                range2["Q1"].Formula = aelf.Caption;
                range2["R1"].Formula = aelg.Caption;

                range2["S1"].Formula = aelh.Caption;
                range2["T1"].Formula = aeli.Caption;
                range2["U1"].Formula = aekk.Caption;

                // V and W get no caption here, so they keep the column names written by the copy.
                range2["X1"].Formula = aekl.Caption;
                // AutoFit runs after the captions are written, so the widths account for them as
                // well as the data.
                worksheet.UsedRange.Columns.AutoFit();

                IRange rgNumericCell0 = worksheet.Cells["U1"];
                rgNumericCell0.NumberFormat = "";
                rgNumericCell0 = worksheet.Cells["J1"];
                // Passing false for useUserOverride takes the culture's default short date pattern
                // rather than any user override in the system settings.
                System.Globalization.DateTimeFormatInfo dtfi = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false).DateTimeFormat;
                rgNumericCell0.NumberFormat = dtfi.ShortDatePattern;
                rgNumericCell0 = worksheet.Cells["K1"];
                rgNumericCell0.NumberFormat = dtfi.ShortDatePattern;
                rgNumericCell0 = worksheet.Cells["L1"];
                rgNumericCell0.NumberFormat = dtfi.ShortDatePattern;
                rgNumericCell0 = worksheet.Cells["T1"];
                rgNumericCell0.NumberFormat = dtfi.ShortDatePattern;
                rgNumericCell0 = worksheet.Cells["D1"];
                rgNumericCell0.NumberFormat = dtfi.ShortDatePattern;
                rgNumericCell0 = worksheet.Cells["V1"];
                rgNumericCell0.NumberFormat = dtfi.ShortDatePattern;
                rgNumericCell0 = worksheet.Cells["S1"];
                rgNumericCell0.NumberFormat = FrmMain.pszNumberF;
                rgNumericCell0 = worksheet.Cells["P1"];
                rgNumericCell0.NumberFormat = FrmMain.pszNumberF00;
            }
            finally
            {
                aekx.ReleaseLock();
            }
            // Set cursor to current design
            Cursor.Current = Cursors.Default;

        }
        private void fosFindPanel_Click(object sender, System.EventArgs e)
        {
            fosShowFindPanel();
        }
        /// <summary>
        /// Opens the popup search list unless isAdding is set. The box first shows adxt, and the typed
        /// text goes to the popup as its starting search.
        /// </summary>
        private void fosShowFindPanel()
        {
            bool currentState = isAdding;
            if (currentState == true)
                return;
            string strText = aene.Text;
            // Display the find
            aene.Text = adxt;

            // Pending changes are dealt with before the popup opens, since choosing an entry moves
            // the current record.
            AskSaveChanges();
            advu.ek.Text = "";

            // The popup receives the list grid view, the popup itself, the number box, the text
            // the user had typed as its starting search, and the key column name.
            FrmMain.PopupDataGridShow(advu.eg, advv, aene, strText, _CS.NoName, _CS.fosAC);
        }
        private void fohpeNoEdt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int intKeyValue;
            intKeyValue = e.KeyValue;
            // Enter and F3 both take the focused popup row. F4 and F6 only close the popup and
            // return focus to the number box.
            if (intKeyValue == (int)Keys.Return)
            {
                fosFindSelected();
                return;
            }
            switch (intKeyValue)
            {
                case (int)Keys.F3:
                    fosFindSelected();
                    break;
                case (int)Keys.F4:
                    advv.Close();
                    aene.Focus();
                    break;
                case (int)Keys.F6:
                    advv.Close();
                    aene.Focus();
                    break;
            }
        }
        private void fodfFind_Click(object sender, System.EventArgs e)
        {
            fosFindSelected();
        }
        private void fosFindSelected()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Group rows and rows with no value in the key column advu.ee are skipped, though the
            // popup still closes.
            if (advu.eg.IsGroupRow(advu.eg.FocusedRowHandle) == false && advu.eg.GetFocusedRowCellValue(advu.ee) != null)
            {
                int i;
                i = FrmMain.GetRecordPosition(adzz, _CS.NoName, advu.eg.GetFocusedRowCellValue(advu.ee).ToString());
                // GetRecordPosition returns -1 when no record in adzz has that number, and the
                // current position then stays as it was.
                if (i != -1)
                {
                    this.BindingContext[adzz].Position = i;
                }
            }
            advv.Close();
            aene.Focus();
            // Set cursor to current design
            Cursor.Current = Cursors.Default;
        }
        private void fohpeNoEdt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Return)
            {
                // Enter moves focus to the next control in tab order, which triggers the box's
                // validation.
                this.ProcessTabKey(true);
            }
            // Key values 115 and 40 are F4 and Down arrow. They open the find list only when adzz
            // has at least one record.
            if ((e.KeyValue == 115 || e.KeyValue == 40))
            {
                if (adzz.Count > 0)
                {
                    fosShowFindPanel();
                }
            }
        }
        /// <summary>
        /// While isAdding is set, typing is blocked once a number has been accepted into adxp. Enter
        /// (13) still passes so the field can be left.
        /// </summary>
        private void KeyPressEventCancelChar(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (isAdding == true)
            {
                char KeyAsc = e.KeyChar;
                // Character 13 is carriage return, the Enter key.
                int intChar = 13;
                if ((KeyAsc == intChar))
                    return;
                if (!String.IsNullOrEmpty(adxp))
                {
                    advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }
        private void fosAfterEnterNo()
        {
            string strPONo = aene.Text.Trim();
            if (string.IsNullOrEmpty(strPONo))
            {
                advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_be_blank);
                aene.Select();
                return;
            }
            int intPOmaxLen = 15;
            // Numbers longer than 15 characters are cut to their first 15 and also stored in adyh.
            // For example, an 18-character entry keeps characters 1 to 15.
            if (strPONo.Length> intPOmaxLen )
            {
                strPONo = strPONo.Substring(0,intPOmaxLen);
                adyh = strPONo;
            }
            // Both checks must return false for the number to be accepted.
            if (((!advw.CheckExisting(2, strPONo)) && (!advw.CheckExisting(7, strPONo))))
            {
                // Once a number has been accepted into adxp, entering again does nothing, so the
                // row is written only once.
                if (!String.IsNullOrEmpty(adxp))
                    return;
                adxp = strPONo;
                // The accepted number goes into the current row of adzz with the main form's
                // exclusive-VAT and tax-on-total settings. adxt is then set so the box keeps this
                // number.
                advo = (DataRowView)this.BindingContext[adzz].Current;
                advo.BeginEdit();
                advo["PO_NO"] = strPONo;
                advo[_CS.EXCLUSIVEVATfield] = FrmMain.pbExclusive;
                advo[_CS.TAXONTOTALfield] = FrmMain.pbTaxOnTotal; 
                advo.EndEdit(); 
                adxt = adxp;
                advw.SaveLastNumberDep("PU1PO", _CS.DOCUMENTKEY, strPONo);
                ((Control)this.aefc).Focus();
                LoadAddress(0);
                // Setting adwd stops fosValidNo from running this check again for the same new
                // record.
                adwd = true;
                return;
            }
            advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            aene.Select();
            // On rejection, AddNumber derives a new number from adyh and puts it in the box, and
            // adxp is cleared so a later entry can still be accepted.
            adyh = advw.AddNumber(adyh);
            aene.Text = adyh;
            adxp = String.Empty;
        }
        private bool fosAfterEnterFind()
        {
            string strCode = aene.Text.Trim();
            // Only check 2 is made here. A hit returns false and clears adxp.
            if (advw.CheckExisting(2, strCode))
            {
                advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                aene.Select();
                adxp = String.Empty;
                return false;
            }
            else
            {
                // The row is written and the last number saved only on the first accepted entry.
                // Later calls return true without changing anything.
                if (String.IsNullOrEmpty(adxp))
                {
                    adxp = strCode;
                    advo = (DataRowView)this.BindingContext[adzz].Current;
                    advo.BeginEdit();
                    advo["PO_NO"] = strCode;
                    advo.EndEdit();
                    advw.SaveLastNumberDep("PU1PO", _CS.DOCUMENTKEY, strCode);
                }
                return true;
            }
        }
        /// <summary>
        /// With isAdding set and the number not yet entered, the new-number check runs. Otherwise the
        /// typed text is treated as a search, and the form moves to that order. The box then goes
        /// back to adxt, so an unknown number just returns to the current one.
        /// </summary>
        private void fosValidNo(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool currentState = isAdding;
            if (currentState == true)
            {
                if (adwd == false)
                {
                    fosAfterEnterNo();
                    return;
                }
            }
            // While adding, a number that has already been accepted stops all further handling, so
            // the box does not navigate away from the new record.
            if (isAdding == true)
                return;
            // adwb also suppresses navigation.
            if (adwb == true)
                return;
            int intPos;
            intPos = FrmMain.GetRecordPosition(adzz, _CS.NoName, aene.Text);
            // The box is restored to adxt before the position checks, so it shows the current
            // number even when no move happens.
            aene.Text = adxt;
            // No move is made when the typed number is already the current record or is not found
            // (-1).
            if (intPos == this.BindingContext[adzz].Position)
                return;
            if (intPos == -1)
                return;
            AskSaveChanges();
            this.BindingContext[adzz].Position = intPos;
        }
        #region GridEvent for DragDrop
        private void fouggData_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FrmMain.GridControlDragDrop(sender, e, gvDetail, _CS.DOCUMENTKEY);
            // After a drop into the detail grid, the form enters add mode unless it is already
            // adding or editing.
            if (isAdding == false && isEditing == false)
                CmdNew_AddProcedure();
        }
        private void fouggData_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }
        private void GridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView tempGridView = sender as GridView;
            // The saved hit is reset on every press, so a drag can only start from a press made on
            // a row with no modifier keys held.
            aenz = null;
            GridHitInfo tmpInfo = tempGridView.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None) // Drag operation begins only when no modifier key is pressed.
                return;
            if (tmpInfo.InRow == false)
                return;
            aenz = tmpInfo;
        }
        private void GridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView tempGridView = sender as GridView;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && aenz != null)
            {
                // The rectangle is the system drag size centered on the press point. With a 4×4
                // drag size it covers x from hit−2 to hit+1, so the drag begins only once the
                // pointer reaches hit+2 or hit−3.
                Rectangle dragRect = new Rectangle(new Point(aenz.HitPoint.X - System.Windows.Forms.SystemInformation.DragSize.Width / 2, aenz.HitPoint.Y - System.Windows.Forms.SystemInformation.DragSize.Height / 2), System.Windows.Forms.SystemInformation.DragSize);
                if (dragRect.Contains(new Point(e.X, e.Y)))
                    return;
                ((Control)tempGridView.GridControl).DoDragDrop(aenz, System.Windows.Forms.DragDropEffects.All);
                // DoDragDrop returns when the drag ends. Clearing the hit info then makes each
                // press start at most one drag.
                aenz = null;
            }
        }      
        #endregion
        private void foumenuChange_Click(object sender, System.EventArgs e)
        {
            fosChangeNumber();
        }
        /// <summary>
        /// Renumbers the current order. The new number is rejected when check 2 or 7 reports it,
        /// as for new numbers. It is written to the header row and to every detail row so they
        /// stay linked.
        /// </summary>
        private void fosChangeNumber()
        {
            // for change No.
            using (FrmChangeNumber clsFrmCN = new FrmChangeNumber())
            {
                FrmChangeNumber form = clsFrmCN;
                form.Text = aenm.Text;
                // The dialog is titled from aenm and starts with the current number.
                clsFrmCN.fph.Text = aene.Text;
                DialogResult dr = clsFrmCN.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    string strNo = clsFrmCN.fph.Text;
                    // An empty entry closes the dialog with no change.
                    if (string.IsNullOrEmpty(strNo) == false)//NOT NULL
                    {
                        if (advw.CheckExisting(2, strNo) || advw.CheckExisting(7, strNo))
                        {
                            // Existing
                            advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                        }
                        else if (this.BindingContext[adzz].Position != -1)
                        {
                            // not new
                            if (isAdding == false && isEditing == false)
                                CmdNew_AddProcedure();
                            // isChanged is set before the header row changes.
                            isChanged = true;

                            adzz[this.BindingContext[adzz].Position][_CS.NoName] = strNo;
                            aene.Text = strNo;
                            // adxt is updated so that later validation restores the box to the new
                            // number, not the old one.
                            adxt = strNo;

                            // update Detial Dataview
                            for (int i = 0; i < advn.Count; i++)
                            {
                                // Every row in the detail view advn gets the new number, and
                                // EndEdit commits each row as it is changed.
                                advn[i][_CS.NoName] = strNo;
                                advn[i].EndEdit();
                            }
                        }
                        // Focus returns to the number box after a rejection, after a renumber, and
                        // when there is no current record.
                        aene.Select();
                    }
                }
            }
        }
        #endregion "UI Events and Methods"
    }
}
