/*
 * Fetches sales orders and their detail lines for a date range, moves between orders by document
 * number, and checks each new number before it is written to the current record. The number box
 * zdb, a popup grid and the Validating handler all lead to one of two paths: move the position of
 * ytt to a matching formno, or claim the typed number for the current row. The shared fields carry
 * state between handlers: yrr holds the number already claimed, yrq the number the box falls back
 * to, and yqh, yqf, yql and yqj choose the path. The file also keeps pairs of date pickers in
 * step, drags rows within the grid, and renames an order together with all its detail rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static LorveNia.LorveNiaEnum;


namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        #region Private Function

        /// <summary>
        /// Clears both tables, fills them again for the chosen date range and rebinds the grids
        /// only after both loads and the close, so the grids stay unbound while the data changes.
        /// </summary>
        private void dofetch()
        {
            zai.DataSource = null;
            zbz.DataSource = null;
            yqg = false;
            ypx.Clear();
            ytx.SalesDetail1.Clear();

            // Dropping the time and then adding one day moves the upper bound to midnight at the
            // start of the next day, so day D at 14:30 becomes day D+1 at 00:00.
            DateTime dt = DateTime.Parse(dteEnd.Value.ToShortDateString());
            dt = dt.AddDays(1);

            ypk.Parameters["@Docdate1"].Value = DateTime.Parse(dteStrat.Value.ToShortDateString());
            ypk.Parameters["@Docdate2"].Value = dt;

            ypl.Parameters["@Docdate1"].Value = DateTime.Parse(dteStrat.Value.ToShortDateString());
            ypl.Parameters["@Docdate2"].Value = dt;

            // The shared connection is opened only if it is closed, but it is closed again at the
            // end in every case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Each load has its own try, so if one query fails its message is shown and the other
            // still loads.
            try
            {
                this.ytx.SalesDetail1.Load(ypl.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            try
            {
                this.ypx.Load(ypk.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            FrmMain.ConnectionStd.Close();
            zai.DataSource = zax;
            zbz.DataSource = zcm;
        }

        private void FrmToolScreen_Resize(object sender, EventArgs e)
        {
            // Keeps yyx scrolled to the same top row as yyb.
            yyx.TopRowIndex = yyb.TopRowIndex;
        }

        private void tabSalesOrder_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            TakeOrderStatus();

        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            ShowSearchPopup();
        }

        private void ShowSearchPopup()
        {
            // When yqh is set, the popup is not shown.
            if (yqh)
            {
                return;
            }

            // The typed text is kept as the popup's search term, and the box goes back to yrq, so
            // an unfinished entry is never left in it.
            string searchText = zdb.Text;
            zdb.Text = yrq;
            RestoreForError();
            yqc.ek.Text = "";
            FrmMain.PopupDataGridShow(yqc.eg, yqd, zdb, searchText, "formno", bv.axad(4342));
        }

        private void popupGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // Enter and F3 accept the focused popup row, while F4 and F6 close the popup and
                // leave the position as it was.
                case (int)Keys.Enter:
                case (int)Keys.F3:
                    sendtophontemp_SO();
                    break;
                case (int)Keys.F4:
                case (int)Keys.F6:
                    yqd.Close();
                    zdb.Focus();
                    break;
            }
        }

        private void popupGrid_DoubleClick(object sender, System.EventArgs e)
        {
            sendtophontemp_SO();
        }

        private void sendtophontemp_SO()
        {
            Cursor.Current = Cursors.WaitCursor;
            // A group row, or a row whose ee cell is null, leaves the position unchanged, but the
            // popup still closes.
            bool isGroupRow = this.yqc.eg.IsGroupRow(yqc.eg.FocusedRowHandle);

            if (!isGroupRow && this.yqc.eg.GetFocusedRowCellValue(yqc.ee) != null)
            {
                int position = FrmMain.GetRecordPosition(ytt, "formno", this.yqc.eg.GetFocusedRowCellValue(yqc.ee).ToString());
                // A result of -1 means no record has that formno, so the position stays where it
                // is.
                if (position != -1)
                    this.BindingContext[ytt].Position = position;
            }

            yqd.Close();
            zdb.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void gridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus on as Tab would.
                this.ProcessTabKey(true);
                return;
            }

            // Key values 115 and 40 are F4 and Down in Keys, and the popup opens on them only when
            // ytt has records.
            if ((e.KeyValue == 115 | e.KeyValue == 40) && ytt.Count > 0)
            {
                ShowSearchPopup();
            }
        }

        private void gridView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (yqh)
            {
                // While yqh is set and yrr holds a claimed number, every key except Enter (13) is
                // rejected with a message.
                if (e.KeyChar != (char)13 && !String.IsNullOrEmpty(yrr))
                {
                    yqe.SendMessageBox(ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Claims the typed number for the current row if no record uses it; otherwise it offers
        /// the next number.
        /// </summary>
        private void menuItemSearch()
        {
            string documentNumber = zdb.Text.Trim();

            if (String.IsNullOrEmpty(documentNumber))
            {
                yqe.SendMessageBox(ErrorMessage.Empty_Code);
                zdb.Select();
                return;
            }

            // A number longer than 15 characters is cut to its first 15 and stored in yry, so 18
            // characters keep only the first 15, but the box still shows the full text.
            if (documentNumber.Length > 15)
            {
                documentNumber = documentNumber.Substring(0, 15);
                yry = documentNumber;
            }

            // If yrr is already set, the number was claimed earlier, so the method returns without
            // writing anything.
            if (!yqe.CheckExisting(4, documentNumber))
            {
                if (String.IsNullOrEmpty(yrr))
                {
                    yrr = documentNumber;
                    ypv = (DataRowView)this.BindingContext[ytt].Current;
                    ypv.BeginEdit();
                    ypv["formno"] = documentNumber;
                    ypv["Employee_Id"] = FrmMain.psEmployee_id;
                    ypv["Exclusive"] = FrmMain.pbExclusive;
                    ypv["TaxOnTotal"] = FrmMain.pbTaxOnTotal;
                    ypv.EndEdit();
                    yrq = yrr;

                    // The last used number is stored per employee or per department when
                    // pbDepartmentNo is set, and otherwise through SaveLastNumberLo.
                    if (FrmMain.pbDepartmentNo)
                    {
                        if (FrmMain.pbIsSONumberBySales)
                        {
                            yqe.SaveLastNumberDep(FrmMain.psEmployee_id, "Sales_Order", documentNumber);
                        }
                        else
                        {
                            yqe.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Sales_Order", documentNumber);
                        }
                    }
                    else
                    {
                        // Keep new ID.
                        yqe.SaveLastNumberLo(2, documentNumber);
                    }

                    // Setting yql stops searchControl1_Validating from calling this method again
                    // for the same record.
                    yql = true;
                }
                return;
            }

            // yry changes above only when the number was cut, so AddNumber builds on whatever yry
            // held before otherwise; clearing yrr lets the next number be claimed.
            yqe.SendMessageBox(ErrorMessage.Existing_Code);
            zdb.Select();
            yry = yqe.AddNumber(yry);
            zdb.Text = yry;
            yrr = String.Empty;
        }

        /// <summary>
        /// Returns false if the number is already in use, and true otherwise, including when yrr
        /// was already set and nothing is written.
        /// </summary>
        private bool menuItemSave()
        {
            string documentNumber = zdb.Text.Trim();

            if (yqe.CheckExisting(4, documentNumber))
            {
                yqe.SendMessageBox(ErrorMessage.Existing_Code);
                zdb.Select();
                yrr = String.Empty;
                return false;
            }

            if (String.IsNullOrEmpty(yrr))
            {
                yrr = documentNumber;
                ypv = (DataRowView)this.BindingContext[ytt].Current;
                ypv.BeginEdit();
                ypv["formno"] = documentNumber;
                ypv.EndEdit();

                // Unlike menuItemSearch, this always keys the saved number by pszDepartmentNo and
                // sets only formno.
                if (FrmMain.pbDepartmentNo)
                {
                    yqe.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Sales_Order", documentNumber);
                }
                else
                {
                    // Keep new ID.
                    yqe.SaveLastNumberLo(2, documentNumber);
                }
            }

            return true;
        }

        private void searchControl1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With yqh set and no number accepted yet, leaving the box runs the new-number check
            // instead of navigation.
            if (yqh && !yql)
            {
                menuItemSearch();
                return;
            }

            if (yqh || yqj)
            {
                return;
            }

            int position = FrmMain.GetRecordPosition(ytt, "formno", zdb.Text);
            // The box is reset to the current number before RestoreForError runs and the position changes.
            zdb.Text = yrq;
            // The position changes only when another existing record matches the typed text.
            if (position != this.BindingContext[ytt].Position && position != -1)
            {
                RestoreForError();
                this.BindingContext[ytt].Position = position;
            }
        }

        private void hidePanel(object sender, EventArgs e)
        {
            // Swaps which of zcu and yvy is visible, so exactly one of them is shown afterwards.
            if (yvy.Visible)
            {
                zcu.Visible = true;
                yvy.Visible = false;
            }
            else
            {
                zcu.Visible = false;
                yvy.Visible = true;
            }
        }

        private void glookUpEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            // Only changes made while zcu has focus are copied, so values set from code are
            // ignored.
            if (!zcu.ContainsFocus)
            {
                return;
            }
            DataRowView drowview = (DataRowView)zcu.GetSelectedDataRow();

            // The non-short-circuit | evaluates every test, which is harmless here because none of
            // them can throw.
            if (!yqn | ytt.Count == 0 | zcs.Count == 0 | drowview == null)
            {
                return;
            }

            if (!yqh && !yqf)
            {
                EditRecord();
            }

            // yqo stays false while the seven fields are copied from the selected lookup row and
            // is set back to true after EndEdit.
            yqo = false;
            ypv = (DataRowView)this.BindingContext[ytt].Current;
            ypv[bv.axad(20372)] = drowview[bv.axad(64258)];
            ypv[bv.axad(20449)] = drowview[bv.axad(64318)];
            ypv[bv.axad(20466)] = drowview[bv.axad(64308)];
            ypv[bv.axad(20431)] = drowview[bv.axad(64290)];
            ypv[bv.axad(20443)] = drowview[bv.axad(64292)];
            ypv[bv.axad(20277)] = drowview[bv.axad(64464)];
            ypv[bv.axad(20225)] = drowview[bv.axad(64452)];
            ypv.EndEdit();
            yqo = true;
        }

        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            // Each picker handler copies its value to a partner: dtpEnd with dteStrat, and
            // dtpStart with dteEnd.
            dteStrat.Value = dtpEnd.Value;
        }

        private void dtpfrom_ValueChanged(object sender, System.EventArgs e)
        {
            dteEnd.Value = dtpStart.Value;
        }

        private void dateTimePicker2_ValueChanged(object sender, System.EventArgs e)
        {
            dtpEnd.Value = dteStrat.Value;
        }

        private void dateTimePicker4_ValueChanged(object sender, System.EventArgs e)
        {
            dtpStart.Value = dteEnd.Value;
        }

        private void gridControl1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FrmMain.GridControlDragDrop(sender, e, yyb, bv.axad(33650));
            // After the drop is applied to yyb, the record goes into edit mode unless yqh or yqf
            // is already set.
            if (!yqh && !yqf)
            {
                EditRecord();
            }
        }

        private void gridControl1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }

        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            GridView _grid = sender as GridView;
            // zeg is cleared on every mouse-up and keeps hit info only for a row clicked with no
            // modifier keys held.
            zeg = null;
            GridHitInfo hit = _grid.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None) return;
            if (hit.InRow)
            {
                zeg = hit;
            }
        }

        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            GridView _grid = sender as GridView;
            if (e.Button != MouseButtons.Left) return;

            if (zeg != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The drag starts once the pointer leaves a box of the system drag size centred on
                // the hit point; with a 4x4 size at (100,50), it is x 98 to 101 and y 48 to 51.
                Rectangle dragRect = new Rectangle(new Point(zeg.HitPoint.X - dragSize.Width / 2, zeg.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    _grid.GridControl.DoDragDrop(zeg, DragDropEffects.All);
                    // Clearing zeg allows only one drag per stored hit.
                    zeg = null;
                }
            }
        }

        private void menuItemInsert_Click(object sender, EventArgs e)
        {
            // The row is inserted at the row stored in zeg, into the table behind ypu.
            FrmMain.GridViewInsertItem(yyb, zeg, ypu.Table, bv.axad(33650));
            if (!yqh && !yqf)
            {
                EditRecord();
            }
        }

        private void showAddItemToSearchMenu(object sender, EventArgs e)
        {
            AddItemDescriptionLines();

        }

        private void menuItemChangeNumber_Click(object sender, EventArgs e)
        {
            changeNumber();
        }

        private void changeNumber()
        {
            using (FrmChangeNumber frmChangeNumber = new FrmChangeNumber())
            {
                frmChangeNumber.Text = zdu.Text;
                frmChangeNumber.fph.Text = zdb.Text;
                frmChangeNumber.ShowDialog(this);

                string newNumber = frmChangeNumber.fph.Text;
                // An empty result returns without changing anything and without moving focus back
                // to the box.
                if (String.IsNullOrEmpty(newNumber))
                {
                    return;
                }

                if (yqe.CheckExisting(4, newNumber))
                {
                    yqe.SendMessageBox(ErrorMessage.Existing_Code);
                }
                else if (this.BindingContext[ytt].Position != -1)
                {
                    if (!yqh && !yqf)
                    {
                        EditRecord();
                    }

                    // The new number goes to the header row, the box and yrq together, so a later
                    // Validating pass does not move away from the record.
                    yqo = true;
                    ytt[this.BindingContext[ytt].Position]["formno"] = newNumber;
                    zdb.Text = newNumber;
                    yrq = newNumber;

                    // Every detail row in ypu is given the new formno and ended one by one, so the
                    // detail rows stay linked to their header.
                    for (int i = 0; i < ypu.Count; i++)
                    {
                        ypu[i]["formno"] = newNumber;
                        ypu[i].EndEdit();
                    }
                }

                zdb.Select();
            }
        }

        #endregion
    }
}
