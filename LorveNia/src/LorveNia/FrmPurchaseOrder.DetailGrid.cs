/*
 * Drives the purchase order form's detail lines and order number box. It covers editing a line
 * value, jumping to a product, choosing an order from a popup, assigning or changing a number,
 * copying vendor fields from a lookup, dragging rows into the detail grid, appending component
 * lines from a query, reloading a dated detail list and building a spreadsheet. Most handlers work
 * through binding managers: BindingContext[afal] holds the current order header,
 * BindingContext[aewx] the current detail line and BindingContext[afcs] the product list. Many
 * edits first call ProductOrderAdd when neither isAdding nor isEditing is set. The mouse handlers
 * share afld and afle with the drag and insert handlers, and number assignment keeps aeyu, aeyq
 * and aexj in step.
 */
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using SpreadsheetGear.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using SpreadsheetGear;

namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {
        /// <summary>
        /// Writes value, read as a double, into one column of the current detail line and then
        /// recomputes totals. It acts only while adding or editing and only after cellEdited was
        /// set; for example "12.5" stores 12.5.
        /// </summary>
        private void SetDetailValue(string value)
        {
            double num = 0.0;
            bool success = true;

            // An unparsable value leaves num at 0, and 0 is written to the row. cellEdited is reset on
            // every call, so each write needs cellEdited set again.
            if ((isAdding || isEditing) && cellEdited)
            {
                // The binding position is the index of the current detail line in aewx, and it is
                // used to address that row directly.
                int newRow = BindingContext[aewx].Position;

                try
                {
                    double.TryParse(value, out num);
                }
                catch
                {
                    success = false;
                }

                if (success)
                {
                    // EndEdit commits the value before CalculateTotals runs, so the totals are
                    // computed from the new number.
                    aewx[newRow].Row[bv.axad(17250)] = num;
                    aewx[newRow].EndEdit();
                    CalculateTotals();
                }

                cellEdited = false;
            }
        }

        private void ShowProductTab(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                // Any failure while reading the current line is swallowed and leaves text empty,
                // so the check below falls through to the product tab.
                text = Convert.ToString(aewx[BindingContext[aewx].Position][bv.axad(33108)]).Trim();
            }
            catch
            {
            }

            // For this value addEntryPO is shown instead of the product tab.
            if (text == bv.axad(33090))
            {
                addEntryPO();
                return;
            }

            afab.SelectedIndex = 2;

            text = "";
            // A position of -1 means there is no current line; text then stays empty and the
            // product search below is run with an empty key.
            if (BindingContext[aewx].Position != -1)
                text = Convert.ToString(aewx[BindingContext[aewx].Position][bv.axad(4542)]).Trim();

            // poReadInventory runs only when afcs is empty, before the search. Find gives -1 when the product
            // is absent.
            if (afcs.Count == 0)
                poReadInventory(false);
            BindingContext[afcs].Position = afcs.Find(text);
        }

        private void DetailView_TopRowChanged(object sender, EventArgs e)
        {
            // Keeps gvDetail2 scrolled level with gvDetail.
            gvDetail2.TopRowIndex = gvDetail.TopRowIndex;
        }

        private void NumberButton_Click(object sender, EventArgs e)
        {
            ShowNumberPopup();
        }

        /// <summary>
        /// Opens the order popup only while browsing; during an add the number is still being
        /// assigned, so no other order can be picked.
        /// </summary>
        private void ShowNumberPopup()
        {
            // The typed text becomes the popup filter. The box is put back to aeyq before AskSaveChanges
            // runs.
            if (!isAdding)
            {
                string filter = txtOrderNo.Text;
                txtOrderNo.Text = aeyq;
                // Pending changes to the order on screen are handled before the popup lets the
                // user move to another order.
                AskSaveChanges();

                aexb.ek.Text = "";

                // The popup grid aexb.eg is shown against txtOrderNo and filtered by what the user
                // had typed.
                FrmMain.PopupDataGridShow(aexb.eg, popup1, txtOrderNo, filter, bv.axad(40268), bv.axad(4342));
            }
        }

        /// <summary>
        /// Enter and F3 take the focused popup record. F4 and F6 both close the popup and return
        /// focus without moving the order, and other keys pass through to the popup.
        /// </summary>
        private void NumberPopup_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Enter || keyCode == Keys.F3)
            {
                SelectPopupRecord();
                return;
            }
            if (keyCode == Keys.F4)
            {
                popup1.Close();
                txtOrderNo.Focus();
                return;
            }
            if (keyCode == Keys.F6)
            {
                popup1.Close();
                txtOrderNo.Focus();
            }
        }

        private void NumberPopup_DoubleClick(object sender, EventArgs e)
        {
            SelectPopupRecord();
        }

        /// <summary>
        /// Moves the order binding to the order focused in the popup. Group rows and rows with a
        /// null key are skipped, and a lookup result of -1 leaves the position unchanged. In every
        /// case the popup closes, focus returns to the number box and the wait cursor is reset.
        /// </summary>
        private void SelectPopupRecord()
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!aexb.eg.IsGroupRow(aexb.eg.FocusedRowHandle) && aexb.eg.GetFocusedRowCellValue(aexb.ee) != null)
            {
                int recordPosition = FrmMain.GetRecordPosition(afal, bv.axad(40268), aexb.eg.GetFocusedRowCellValue(aexb.ee).ToString());
                if (recordPosition != -1)
                    BindingContext[afal].Position = recordPosition;
            }

            popup1.Close();
            txtOrderNo.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter advances focus as Tab would. F4 or Down opens the popup only when afal holds at
        /// least one order, and ShowNumberPopup itself still does nothing during an add.
        /// </summary>
        private void Number_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Enter)
            {
                ProcessTabKey(forward: true);
                return;
            }

            if ((keyCode == Keys.F4 || keyCode == Keys.Down) && afal.Count > 0)
            {
                ShowNumberPopup();
            }
        }

        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isAdding)
            {
                char keyChar = e.KeyChar;
                // Once aeyu holds a number, every key but Enter is refused while isAdding is set.
                if (keyChar != '\r' && !string.IsNullOrEmpty(aeyu))
                {
                    aexd.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    // Marking the key handled keeps the character out of the number box.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Checks the typed number during an add and, on the first accepted value, stores it in the
        /// new header row with its default settings.
        /// </summary>
        private void AssignNewNumber()
        {
            string text = txtOrderNo.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                aexd.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
                txtOrderNo.Select();
                return;
            }

            // Text longer than 15 characters is cut to its first 15, and the cut value is also
            // kept in aeyv; a 20-character entry keeps only characters 1 to 15.
            if (text.Length > 15)
            {
                text = text.Substring(0, 15);
                aeyv = text;
            }

            // When the number is already used, aeyv is replaced by aexd.AddNumber(aeyv) and shown
            // in the box. Clearing aeyu lets the next validation try the new text.
            if (aexd.CheckExisting(2, text))
            {
                aexd.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                txtOrderNo.Select();
                aeyv = aexd.AddNumber(aeyv);
                txtOrderNo.Text = aeyv;
                aeyu = string.Empty;
                return;
            }

            // The header is written only while aeyu is empty, so a number is stored once per add.
            // Setting aexj stops Number_Validating from calling this again.
            if (string.IsNullOrEmpty(aeyu))
            {
                aeyu = text;
                aewy = (DataRowView)BindingContext[afal].Current;
                aewy.BeginEdit();
                aewy[bv.axad(40268)] = text;
                aewy[bv.axad(16780)] = FrmMain.pbExclusive;
                aewy[bv.axad(16814)] = FrmMain.pbTaxOnTotal;
                aexj = true;

                // When aexv is set, a column of the current product is copied into the header, but
                // only if that product column is not empty.
                if (aexv)
                {
                    int newRow = BindingContext[afcs].Position;
                    if (newRow != -1 && !string.IsNullOrEmpty(afcs[newRow][bv.axad(113750)].ToString()))
                    {
                        aewy[bv.axad(18157)] = afcs[newRow][bv.axad(113750)];
                    }
                }

                aewy.EndEdit();
                // aeyq now holds the accepted number, which Number_Validating writes back into the
                // box when browsing.
                aeyq = aeyu;

                // The last used number is saved per department when FrmMain.pbDepartmentNo is set,
                // and otherwise through SaveLastNumberLo with key 4.
                if (FrmMain.pbDepartmentNo)
                {
                    aexd.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(96524), text);
                }
                else
                {
                    aexd.SaveLastNumberLo(4, text);
                }

                // The product-based path fills supplier details and selects an item; the other
                // path only applies address 0. Clearing aexv makes the product path run for one
                // assignment only.
                if (aexv)
                {
                    FillSupplierDetails();
                    SelectItem();
                }
                else
                {
                    ApplyAddress(0);
                }

                aexv = false;
            }
        }

        /// <summary>
        /// Returns false when the number already exists, clearing aeyu. Otherwise it returns true,
        /// even when aeyu was already set and nothing was written. It writes only the number
        /// column, at whatever length was typed.
        /// </summary>
        private bool TryAssignNumber()
        {
            string text = txtOrderNo.Text.Trim();
            if (aexd.CheckExisting(2, text))
            {
                aexd.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                txtOrderNo.Select();
                aeyu = string.Empty;
                return false;
            }

            if (string.IsNullOrEmpty(aeyu))
            {
                aeyu = text;
                aewy = (DataRowView)BindingContext[afal].Current;
                aewy.BeginEdit();
                aewy[bv.axad(40268)] = text;
                aewy.EndEdit();

                if (FrmMain.pbDepartmentNo)
                {
                    aexd.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(96524), text);
                }
                else
                {
                    aexd.SaveLastNumberLo(4, text);
                }
            }

            return true;
        }

        /// <summary>
        /// During an add with no number yet, the number is assigned. While browsing with aexh
        /// clear, the typed text works as a search.
        /// </summary>
        private void Number_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isAdding && !aexj)
            {
                AssignNewNumber();
            }
            else if (!isAdding && !aexh)
            {
                // The typed number is looked up, and the box is then put back to aeyq. For
                // example, if the box showed order A and the user typed order B found at position
                // 3, the box shows A again, pending changes are handled and the binding moves to
                // 3. A number that is not found, or that belongs to the current record, moves
                // nothing.
                int recordPosition = FrmMain.GetRecordPosition(afal, bv.axad(40268), txtOrderNo.Text);
                txtOrderNo.Text = aeyq;

                if (recordPosition != BindingContext[afal].Position && recordPosition != -1)
                {
                    AskSaveChanges();
                    BindingContext[afal].Position = recordPosition;
                }
            }
        }

        /// <summary>
        /// Swaps visibility between afcp and afhr, so after each click one is shown and the other
        /// hidden.
        /// </summary>
        private void ToggleLookup_Click(object sender, EventArgs e)
        {
            if (afcp.Visible)
            {
                afhr.Visible = true;
                afcp.Visible = false;
            }
            else
            {
                afhr.Visible = false;
                afcp.Visible = true;
            }
        }

        private void Lookup_EditValueChanged(object sender, EventArgs e)
        {
            // Only changes made while afhr holds focus copy vendor data, so a value set from code
            // without focus is ignored.
            if (!afhr.ContainsFocus)
                return;

            DataRowView selectedDataRow = (DataRowView)afhr.GetSelectedDataRow();

            // Copying needs aexm set, at least one order and a non-empty afhs; then seven header
            // columns are filled from the selected lookup row.
            if (aexm && afal.Count != 0 && afhs.Count != 0)
            {
                if (!isAdding && !isEditing)
                {
                    ProductOrderAdd();
                }

                // isChanged stays false while the vendor fields are copied and becomes true only after
                // EndEdit.
                isChanged = false;
                aewy = (DataRowView)BindingContext[afal].Current;
                aewy[bv.axad(20372)] = selectedDataRow[bv.axad(64258)];
                aewy[bv.axad(20449)] = selectedDataRow[bv.axad(64318)];
                aewy[bv.axad(20466)] = selectedDataRow[bv.axad(64308)];
                aewy[bv.axad(20431)] = selectedDataRow[bv.axad(64290)];
                aewy[bv.axad(20443)] = selectedDataRow[bv.axad(64292)];
                aewy[bv.axad(20277)] = selectedDataRow[bv.axad(64464)];
                aewy[bv.axad(20225)] = selectedDataRow[bv.axad(64452)];
                aewy.EndEdit();
                isChanged = true;
            }
        }

        /// <summary>
        /// afle, set by DetailGrid_DragOver, picks the path. Foreign data goes to
        /// FrmMain.GridControlDragDrop with gvDetail and a column name, while a dropped DataRowView
        /// becomes a new detail line.
        /// </summary>
        private void DetailGrid_DragDrop(object sender, DragEventArgs e)
        {
            if (afle)
            {
                FrmMain.GridControlDragDrop(sender, e, gvDetail, bv.axad(33650));
            }
            else
            {
                GridControl control = sender as GridControl;

                Point point = control.PointToClient(new Point(e.X, e.Y));
                GridView gridView = (GridView)control.GetViewAt(point);

                gridView.Focus();

                // The as cast gives null for any other payload, and then no line is added.
                DataRowView dataRowView = e.Data.GetData(typeof(DataRowView)) as DataRowView;
                if (dataRowView != null)
                {
                    double Amount = 0.0;
                    double Quantity = 0.0;
                    string ProductNo = "";
                    string ProductNumber = "";
                    string ExchangeRateNo = "";
                    string SerialNo = "";
                    DateTime OrderDate = DateTime.Today;

                    // Each field is read in its own try block, so a missing column or a wrong type
                    // resets only that field to its default of 0, "" or today.
                    try
                    {
                        Amount = (double)dataRowView[bv.axad(16602)];
                    }
                    catch
                    {
                    }

                    try
                    {
                        Quantity = (double)dataRowView[bv.axad(16636)];
                    }
                    catch
                    {
                    }

                    try
                    {
                        ProductNo = dataRowView[bv.axad(4542)].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        ProductNumber = dataRowView[bv.axad(4525)].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        ExchangeRateNo = dataRowView[bv.axad(18279)].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        SerialNo = dataRowView[bv.axad(19073)].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        OrderDate = (DateTime)dataRowView[bv.axad(16655)];
                    }
                    catch
                    {
                    }

                    // A product number takes priority: the new line is filled from the history row
                    // through FillLineFromHistory. Failing that, only one text column is copied.
                    // In both cases the source row is deleted, so the drag moves rather than
                    // copies it. With neither value, nothing is added and the source row stays.
                    if (!string.IsNullOrEmpty(ProductNo))
                    {
                        BindingContext[aewx].AddNew();
                        FillLineFromHistory(ProductNo, Amount, Quantity, OrderDate, ExchangeRateNo, SerialNo);
                        dataRowView.Delete();
                    }
                    else if (!string.IsNullOrEmpty(ProductNumber))
                    {
                        BindingContext[aewx].AddNew();
                        aewx[BindingContext[aewx].Position][bv.axad(4525)] = ProductNumber;
                        dataRowView.Delete();
                    }
                }
            }

            // This runs after every drop, including one that added no line.
            if (!isAdding && !isEditing)
            {
                ProductOrderAdd();
            }

            afle = false;
        }

        /// <summary>
        /// A DataRowView payload is accepted as a move and clears afle. Any other payload sets
        /// afle, and FrmMain decides the effect.
        /// </summary>
        private void DetailGrid_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataRowView)))
            {
                afle = false;
                e.Effect = DragDropEffects.Move;
                return;
            }

            afle = true;
            FrmMain.GridControlDragOver(sender, e);
        }

        /// <summary>
        /// A drag can start only from a plain click inside a row. A press with a modifier key, or
        /// one off a row, leaves afld null, and InsertItem_Click then receives that null as its
        /// insertion point.
        /// </summary>
        private void DetailView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView gridView = sender as GridView;
            afld = null;

            GridHitInfo gridHitInfo = gridView.CalcHitInfo(new Point(e.X, e.Y));
            if (ModifierKeys == Keys.None && gridHitInfo.InRow)
            {
                afld = gridHitInfo;
            }
        }

        /// <summary>
        /// The drag begins only once the pointer leaves a box of the system DragSize centred on the
        /// press point. With a 4 by 4 size and a press at (100,50), the box spans x 98 to 101, so a
        /// move to x 103 starts the drag.
        /// </summary>
        private void DetailView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (e.Button == MouseButtons.Left && afld != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle rectangle = new Rectangle(new Point(
                    afld.HitPoint.X - dragSize.Width / 2,
                    afld.HitPoint.Y - dragSize.Height / 2
                ), dragSize);

                if (!rectangle.Contains(new Point(e.X, e.Y)))
                {
                    // The data passed is the GridHitInfo rather than a DataRowView, so a drag
                    // started here takes the afle path in DetailGrid_DragDrop. Clearing afld
                    // limits each press to one drag.
                    gridView.GridControl.DoDragDrop(afld, DragDropEffects.All);
                    afld = null;
                }
            }
        }

        private void InsertItem_Click(object sender, EventArgs e)
        {
            GridView gridView = gvDetail;
            GridHitInfo hitInfo = afld;
            DataTable table = aewx.Table;
            string text = bv.axad(33650);

            // The insert position comes from the row last pressed, held in afld.
            FrmMain.GridViewInsertItem(gridView, hitInfo, table, text);

            if (!isAdding && !isEditing)
            {
                ProductOrderAdd();
            }
        }

        private void InsertSubItems_Click(object sender, EventArgs e)
        {
            InsertSubItems();
        }

        /// <summary>
        /// Runs the component query aewo for the product of the current line and appends one line
        /// per result with a built text in one column. For example, with the current line at
        /// position 2 and two results, lines are added at the end, num ends at their last position,
        /// which is greater than 2, and ProductOrderAdd runs.
        /// </summary>
        private void InsertSubItems()
        {
            int position = BindingContext[aewx].Position;

            if (position != -1)
            {
                // num stays -1 when no component is added, so ProductOrderAdd runs only when at least one
                // line was appended.
                int num = -1;
                DbParameter dbParameter = aewo.Parameters[bv.axad(4542)];
                dbParameter.Value = aewx[position][bv.axad(4542)];

                // The connection is opened only when it is closed, but it is closed at the end in
                // every case where a line is current.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                aews = aewo.ExecuteReader();
                string text = "";
                while (aews.Read())
                {
                    try
                    {
                        // A read failure leaves text empty, and that result row is then skipped.
                        text = aews[bv.axad(84451)].ToString() + bv.axad(4589) + aews[bv.axad(4525)].ToString();
                    }
                    catch
                    {
                        text = "";
                    }

                    if (!string.IsNullOrEmpty(text))
                    {
                        BindingContext[aewx].AddNew();
                        num = BindingContext[aewx].Position;
                        aewx[num][bv.axad(4525)] = text;
                        aewx[num].EndEdit();
                    }
                }

                aews.Close();

                if (num > position)
                {
                    if (!isAdding && !isEditing)
                    {
                        ProductOrderAdd();
                    }
                }

                FrmMain.ConnectionStd.Close();
            }
        }

        private void ChangeNumber_Click(object sender, EventArgs e)
        {
            ChangeNumber();
        }

        /// <summary>
        /// Shows a dialog filled with the current number. An empty reply cancels. A number already
        /// in use shows a message, and otherwise, when an order is current, the new number goes to
        /// the header, the box, aeyq and the same column of every detail line in aewx.
        /// </summary>
        private void ChangeNumber()
        {
            using (FrmChangeNumber frmChangeNumber = new FrmChangeNumber())
            {
                frmChangeNumber.Text = afir.Text;
                frmChangeNumber.fph.Text = txtOrderNo.Text;

                frmChangeNumber.ShowDialog(this);

                string text2 = frmChangeNumber.fph.Text;

                if (string.IsNullOrEmpty(text2))
                {
                    return;
                }

                if (aexd.CheckExisting(2, text2))
                {
                    aexd.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                }
                else if (BindingContext[afal].Position != -1)
                {
                    if (!isAdding && !isEditing)
                    {
                        ProductOrderAdd();
                    }

                    isChanged = true;
                    afal[BindingContext[afal].Position][bv.axad(40268)] = text2;
                    txtOrderNo.Text = text2;
                    aeyq = text2;

                    int num = 0;
                    while (num < aewx.Count)
                    {
                        aewx[num][bv.axad(40268)] = text2;
                        aewx[num].EndEdit();
                        num++;
                    }
                }

                // Focus returns to the number box on every path except the empty reply.
                txtOrderNo.Select();
            }
        }

        private void RefreshDetail_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LoadPurchaseDetail();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads the detail list for the range afiw to afiu. The ToShortDateString round trip drops
        /// the time, so a start at 14:20 becomes midnight of that day, and adding one day to the
        /// end makes the upper bound midnight after the last day, so that whole day is included.
        /// </summary>
        private void LoadPurchaseDetail()
        {
            DateTime dateTime = afiw.Value;
            DateTime dateTime2 = afiu.Value;
            DateTime dateTime3 = DateTime.Parse(dateTime.ToShortDateString());
            DateTime dateTime4 = DateTime.Parse(dateTime2.ToShortDateString());

            dateTime4 = dateTime4.AddDays(1.0);
            aevq.Parameters[bv.axad(17551)].Value = dateTime3;
            aevq.Parameters[bv.axad(17541)].Value = dateTime4;

            try
            {
                // A failure while clearing is swallowed, and loading then goes ahead into whatever
                // the table still holds.
                afdk.PurchaseDetail.Clear();
            }
            catch
            {
            }

            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            try
            {
                // Load errors are swallowed, so after a failure the table stays cleared or part
                // filled. ShowRecordCount still runs.
                afdk.PurchaseDetail.Load(aevq.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();
            ShowRecordCount();
        }

        /// <summary>
        /// Pressing Ctrl shows afkn.
        /// </summary>
        private void Workbook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                afkn.Visible = true;
            }
        }

        /// <summary>
        /// A right press shows afkn, sets aflf and resets aflg to 1. While aflf is set, each press,
        /// the right press included, resets the font of the first sheet: aflg goes 1 to 2, then 2
        /// to 3, and at 3 aflf is cleared after the reset is applied, so three presses in all. The
        /// lock is released in finally, even if a worksheet call throws.
        /// </summary>
        private void Workbook_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                afkn.Visible = true;
                aflf = true;
                aflg = 1;
            }

            if (aflf)
            {
                workbookView1.GetLock();
                try
                {
                    IWorksheet worksheet = workbookView1.ActiveWorkbook.Worksheets[0];
                    worksheet.Cells.Font.Name = bv.axad(4318);
                    worksheet.Cells.Font.Size = 10.0;

                    if (aflg > 2)
                    {
                        aflf = false;
                    }

                    aflg++;
                }
                finally
                {
                    workbookView1.ReleaseLock();
                }
            }
        }

        /// <summary>
        /// Builds a new workbook for workbookView1. The first sheet is renamed, ten cells are
        /// filled from form texts, captions and aeys, the columns are fitted and four cells get
        /// number formats.
        /// </summary>
        private void BuildWorkbook()
        {
            IWorkbook workbook = Factory.GetWorkbook();
            IWorksheet worksheet = workbook.Worksheets[bv.axad(83997)];
            worksheet.Name = bv.axad(83988);
            IRange range = worksheet.Cells;

            // Values go in through Formula, so text that starts with an equals sign is evaluated
            // as a formula and anything else is entered as a plain value.
            range[bv.axad(61167)].Formula = afaf.Text;
            range[bv.axad(61154)].Formula = afag.Text;
            range[bv.axad(61153)].Formula = aeys;
            range[bv.axad(61156)].Formula = afex.Caption;
            range[bv.axad(61083)].Formula = affa.Caption;
            range[bv.axad(61086)].Formula = affc.Caption;
            range[bv.axad(61085)].Formula = afgl.Caption;
            range[bv.axad(61072)].Formula = afgj.Caption;
            range[bv.axad(61079)].Formula = afif.Caption;
            range[bv.axad(61066)].Formula = affb.Caption;
            worksheet.UsedRange.Columns.AutoFit();

            range = worksheet.Cells[bv.axad(61102)];
            range.NumberFormat = "";

            range = worksheet.Cells[bv.axad(61095)];
            // With useUserOverride false, the date pattern is the culture's default short date
            // pattern, with any user changes in the system settings ignored.
            DateTimeFormatInfo dateTimeFormat = new CultureInfo(CultureInfo.CurrentCulture.Name, useUserOverride: false).DateTimeFormat;
            range.NumberFormat = dateTimeFormat.ShortDatePattern;

            range = worksheet.Cells[bv.axad(83971)];
            range.NumberFormat = FrmMain.pszNumberF00;

            range = worksheet.Cells[bv.axad(84024)];
            range.NumberFormat = FrmMain.pszNumberF00;

            // The view shows nothing from this build until the finished workbook is assigned here.
            workbookView1.ActiveWorkbook = workbook;
        }
    }
}
