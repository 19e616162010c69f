/*
 * Keeps the FrmSalesDemo form's layout in step with resizing, opens the recurring-transaction
 * dialog to save or pick an entry and loads a picked one into the bound header list arha and
 * detail list ardx, opens a report designer, and drives the unit popup and item lookup of the
 * detail grid arjt. Resizing runs through WndProc, HandleResize and a short background thread that
 * shows argq again and stores the maximized state in armg, which AdjustLayout and HandleResize
 * check. A recurring load goes LoadRecurring, LoadRecurringTransaction, LoadRecurringDetails, and
 * the last two reuse the ards reader field. The unit and item paths work on row arfc and call
 * CalculateTotal only while aref and aree are both false, and the lookup handlers share areu and
 * arev to decide which handler processes an entry.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Data.Odbc;

using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Threading;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Popup;
using System.Linq;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;



namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Hides the tab control argq, resizes controls unless a font change is under way, and puts
        /// the caret at the start of each listed field. When armg is set, it does this only if aret
        /// is also true. argq is shown again by ShowTabControl, AdjustLayoutAndFocus or the delayed
        /// thread started by HandleResize.
        /// </summary>
        private void AdjustLayout(object sender, EventArgs e)
        {
            if (this.armg)
            {
                if (!this.aret) return;
            }

            this.argq.Visible = false;

            if (!FrmMain.pbFontChange)
            {
                // ControlsSizeGet is skipped while FrmMain.pbFontChange is true, so control sizes
                // are not recomputed during a font change.
                this.arec.ControlsSizeGet(this, this.arez, this.arey);
            }

            // Select(0, 0) puts the caret at position 0 with no text selected, so none of these
            // fields is left with its content highlighted.
            this.argu.Select(0, 0);
            this.arho.Select(0, 0);
            this.arhp.Select(0, 0);
            this.arhq.Select(0, 0);
            this.arhr.Select(0, 0);
            this.arhs.Select(0, 0);
            this.arhv.Select(0, 0);
        }

        private void ShowTabControl(object sender, EventArgs e)
        {
            this.argq.Visible = true;
        }

        /// <summary>
        /// Calls AdjustLayout and then shows argq whether or not AdjustLayout returned early, and
        /// finally gives argu the focus.
        /// </summary>
        private void AdjustLayoutAndFocus(object sender, EventArgs e)
        {
            this.AdjustLayout(sender, e);
            this.argq.Visible = true;

            this.argu.Select();
        }

        /// <summary>
        /// Watches message 0x112 and records in the shared FrmMain.pbIsMaximized flag which of two
        /// command values arrived, before base.WndProc handles the message. WParam is masked with
        /// 0xFFF0, which clears its low four bits: 0xF030 sets the flag true, 0xF120 sets it false,
        /// and any other message or value leaves it unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {

                // For example a WParam of 0xF032 masks to 0xF030 and is treated the same as
                // 0xF030.
                if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = false;

                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }

            // Every message, whether matched above or not, is passed on so the form's normal
            // processing still takes place.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Skips the work only when both the shared maximized flag and armg are set, which is the
        /// state DelayedShowTabs leaves after a maximized resize. Otherwise it clears armg,
        /// captures whether the form is maximized now, and starts a background thread that shows
        /// argq again after a delay.
        /// </summary>
        private void HandleResize(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized)
            {
                if (this.armg)
                {
                    return;
                }
            }

            this.armg = false;

            // The window state is read here on the UI thread and handed to the thread as a
            // captured value, so the thread does not read the form's state itself.
            bool maximized = false;

            if (this.WindowState == FormWindowState.Maximized)
            {
                maximized = true;
            }

            ThreadStart start = delegate
            {
                this.DelayedShowTabs(maximized);
            };

            new Thread(start).Start();
        }

        /// <summary>
        /// Runs on the thread started by HandleResize. It waits 200 ms, stores the captured state
        /// in armg (written from this thread, read by AdjustLayout and HandleResize on the UI
        /// thread), then runs ShowTabControlInvoked on argq's thread through Invoke, because a
        /// WinForms control must not be changed from another thread. Any exception from Invoke is
        /// ignored.
        /// </summary>
        private void DelayedShowTabs(bool maximized)
        {
            System.Threading.Thread.Sleep(200);

            this.armg = maximized;

            try
            {
                this.argq.Invoke(new MethodInvoker(ShowTabControlInvoked));
            }
            catch { }

        }

        private void ShowTabControlInvoked()
        {
            this.argq.Visible = true;
        }
  
        /// <summary>
        /// Opens the recurring dialog with bSave set and one record built from the argu and arho
        /// text, only when ardx holds at least one row; with an empty list nothing happens. The
        /// using block disposes the dialog after ShowDialog returns.
        /// </summary>
        private void SaveRecurring()
        {
            if (this.ardx.Count > 0)
            {
                using (FrmRecurring recurring = new FrmRecurring())
                {
                    recurring.LoadData("Reference");
                    recurring.AddRecord(this.argu.Text, this.arho.Text, "Reference");
                    recurring.bSave = true;
                    recurring.ShowDialog((IWin32Window)this);
                }
            }
        }

        /// <summary>
        /// Moves focus to arhe, lets the user pick a stored reference in the recurring dialog, and
        /// loads that transaction. szReference is read before the using block disposes the dialog;
        /// a null or empty reference ends the method without touching any data.
        /// </summary>
        private void LoadRecurring()
        {
            this.arhe.Focus();
            
            string reference = "";
            using (FrmRecurring recurring = new FrmRecurring())
            {
                recurring.LoadData("Reference");

                recurring.ShowDialog((IWin32Window)this);

                reference = recurring.szReference;
            }

            if (string.IsNullOrEmpty(reference))
            {
                return;
            }

            LoadRecurringTransaction(reference);
        }

        /// <summary>
        /// Reads the header record for the reference from the table named by
        /// FrmMain.GetTable("IN3") and copies its columns into the current arha row. arep is false
        /// during the read; if a row was copied, the details are loaded and arom is called,
        /// otherwise arep is set back to true, so it ends true either way. The shared connection is
        /// opened if closed and closed again at the end.
        /// </summary>
        private void LoadRecurringTransaction(string reference)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Single quotes in the reference are doubled so the value stays one SQL string
            // literal, and a null reference becomes an empty string; for example AB'C is sent as
            // AB''C.
            arbp.CommandText = "Select * from " + FrmMain.GetTable("IN3") + " where Reference = '" + (reference ?? string.Empty).Replace("'", "''") + "';";
            this.ards = arbp.ExecuteReader();

            this.arep = false;
            if (this.ards.HasRows && this.ards.Read())
            {
                // The header values overwrite the row at arha's current binding position; no new
                // header row is added.
                int position = this.BindingContext[this.arha].Position;

                this.arha[position]["Reference"] = this.ards["Reference"];
                this.arha[position]["Description"] = this.ards["Description"];
                this.arha[position]["Remark"] = this.ards["Remark"];
                this.arha[position]["ShipTo"] = this.ards["ShipTo"];
                this.arha[position]["Description"] = this.ards["Description"];
                this.arha[position]["StartDate"] = this.ards["StartDate"];
                this.arha[position]["Frequency"] = this.ards["Frequency"];
                this.arha[position]["Occurrences"] = this.ards["Occurrences"];
                this.arha[position]["Forms"] = this.ards["Forms"];
                this.arha[position].EndEdit();


                // Positions arij on the entry found by Find for the reference just copied, keeping
                // it in step with the loaded header.
                this.BindingContext[this.arij].Position = this.arij.Find(this.arha[position]["Reference"]);

                this.arep = true;
            }

            // The reader is closed before LoadRecurringDetails runs, because that method assigns
            // its own reader to the same ards field.
            this.ards.Close();

            if (this.arep)
            {
                LoadRecurringDetails(reference);
                arom();
            }
            else
            {
                this.arep = true;
            }

            FrmMain.ConnectionStd.Close();

        }

        /// <summary>
        /// Replaces the detail lines with those stored for the reference. It clears
        /// arhd.RequisitionDetail when ardx has rows, appends one row per record read through arbu,
        /// and then recomputes each row's Amount. Every new line takes LocationID from arfq rather
        /// than from the stored record.
        /// </summary>
        private void LoadRecurringDetails(string reference)
        {
            try
            {
                // Clearing is tried only when ardx is non-empty, and any exception from it is
                // ignored, so loading continues either way.
                if (ardx.Count > 0)
                {
                    arhd.RequisitionDetail.Clear();
                }
            }
            catch
            {
            }

            this.arbu.Parameters["@Reference"].Value = reference;
            this.ards = arbu.ExecuteReader();
            while (ards.Read())
            {
                try
                {
                    // AddNew on the binding manager appends a row and makes it Current; that row
                    // is then filled and committed with EndEdit.
                    this.BindingContext[this.ardx].AddNew();

                    this.ardy = ((DataRowView)this.BindingContext[this.ardx].Current);
                    this.ardy["ItemID"] = this.ards["ItemID"];
                    this.ardy["LocationID"] = this.arfq;
                    this.ardy["LineNo"] = this.ards["LineNo"];
                    this.ardy["ItemDescription"] = this.ards["ItemDescription"];
                    this.ardy["QuantityRequested"] = this.ards["QuantityRequested"];
                    this.ardy["Cost"] = this.ards["Cost"];
                    this.ardy["Price"] = this.ards["Price"];
                    this.ardy["NetPrice"] = this.ards["NetPrice"];
                    this.ardy["PriceLevel"] = this.ards["PriceLevel"];
                    this.ardy["Discount"] = this.ards["Discount"];
                    this.ardy["UnitOfMeasure"] = this.argu.Text;
                    this.ardy["Wastage"] = this.ards["Wastage"];
                    this.ardy["SN"] = this.ards["SN"];
                    this.ardy.EndEdit();
                }
                catch
                {
                }
            }

            this.ards.Close();

            // Amount is Cost times NetPrice, rounded to FrmMain.piDecimal places using the
            // MidpointRounding in FrmMain.pMRound, and only when both are above zero; a zero,
            // negative or unreadable value gives 0. For example Cost 3 and NetPrice 1.255 give
            // 3.765, which at two places becomes 3.76 with ToEven or 3.77 with AwayFromZero.
            double cost = 0;
            double netPrice = 0;
            for (int i = 0; i < this.ardx.Count; i++)
            {
                try
                {
                    // The unboxing cast to double throws when the cell holds DBNull or another
                    // type, and the catch treats that as 0.
                    cost = (double)this.ardx[i].Row["Cost"];
                }
                catch
                {
                    cost = 0;
                }

                try
                {
                    netPrice = (double)this.ardx[i].Row["NetPrice"];
                }
                catch
                {
                    netPrice = 0;
                }

                if (netPrice > 0 && cost > 0)
                {
                    this.ardx[i].Row["Amount"] = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(cost * netPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    this.ardx[i].Row["Amount"] = 0;
                }

                this.ardx[i].EndEdit();
            }


        }

        /// <summary>
        /// Opens the report designer on a new XtraReport built for the report id selected in arhv,
        /// whose value must be accepted by int.Parse. The data source is a new SODataSet holding
        /// clones of the RequisitionDetail and RequisitionHeader tables from arik; Clone copies the
        /// schema but no rows. If the designer leaves a name in szNewName the report list is
        /// refreshed to select it, and the designer is disposed even when ShowDialog throws.
        /// </summary>
        private void DesignReport()
        {
            string reportName = "";
            this.armd = reportName;
            
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            SODataSet reportData = new SODataSet();

            arbo = new XtraReport();

            this.arec.CreateReport(this.arbo, int.Parse(this.arhv.SelectedValue.ToString()));

            System.Data.DataTable detailTable = this.arik.Tables["RequisitionDetail"].Clone();
            reportData.Tables.Add(detailTable);
            System.Data.DataTable headerTable = this.arik.Tables["RequisitionHeader"].Clone();
            reportData.Tables.Add(headerTable);

            DataColumn detailColumn = reportData.Tables["RequisitionDetail"].Columns["Reference"];
            DataColumn headerColumn = reportData.Tables["RequisitionHeader"].Columns["Reference"];
            DataRelation relation = new DataRelation("RequisitionHeader", detailColumn, headerColumn);
            
            reportData.Relations.Add(relation);

            this.arbo.DataSource = reportData;
            this.arbo.DataMember = "RequisitionDetail";
            

            ReportDesigner designer = new ReportDesigner();
            designer.iID = int.Parse(this.arhv.SelectedValue.ToString());
            designer.szRepType = arfp;
            designer.xrDesignPanel.OpenReport(this.arbo);

            try
            {
                designer.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(designer.szNewName))
                {
                    this.RefreshReportList(designer.szNewName);
                }
                designer.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the report list only when argq's first tab is selected and arhv has a
        /// selection. arhv is bound to arft while arfs is cleared and refilled by SetComboBoxRep
        /// for report type arfp, then bound back to arfs. FindString matches the new name by prefix
        /// and returns -1 when nothing matches, which leaves arhv with no selection.
        /// </summary>
        private void RefreshReportList(string szNewName)
        {
            int tabIndex = this.argq.SelectedIndex;
            int reportIndex = this.arhv.SelectedIndex;
            int noSelection = -1;
            if (tabIndex == 0)
            {
                if (reportIndex != noSelection)
                {
                    this.arhv.DataSource = this.arft;

                    this.arfs.Clear();

                    this.arec.SetComboBoxRep(this.arfp, this.arfs);

                    this.arhv.DataSource = this.arfs;
                    this.arhv.SelectedIndex = this.arhv.FindString(szNewName);
                }
            }
        }

        private void FormActivated(object sender, EventArgs e)
        {
            this.arec.RefreshAutoSize(this, "SO");
            FrmMain.pbIsDebtor = true;
            this.ares = true;
        }

        private void RefreshCustomers()
        {
            this.arec.GetCustomerTable(argy.Buyer);
            this.aren = false;
        }


        private void UnitButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.ShowUnitPopup();
        }

        /// <summary>
        /// Any key other than Enter, Tab, Up or Down opens the unit popup; those four are left to
        /// their normal handling.
        /// </summary>
        private void UnitKeyDown(object sender, KeyEventArgs e)
        {
            if (!(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                this.ShowUnitPopup();
            }
        }

        /// <summary>
        /// Marks every key press as handled, so the typed character is not entered into the control
        /// this handler is attached to.
        /// </summary>
        private void SuppressKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Fills the unit popup's list for the current ardx row and shows areb over arjt's focused
        /// cell. When Discount is false and the unit of measure is not one of the two Height*Width
        /// forms, the list is rebuilt in argi from the row's Wastage value; when Discount is true,
        /// argh is filled with the units of the row's item. With no current row, position is -1 and
        /// nothing is shown.
        /// </summary>
        private void ShowUnitPopup()
        {
            int position = this.BindingContext[this.ardx].Position; 
            if (position == -1) return;
            // The cast to bool throws if Discount holds DBNull, so the current row must have a
            // bool in that column.
            if ((bool)this.ardx[position]["Discount"] == false)
            {
                if (this.ardx[position]["UnitOfMeasure"].ToString().Trim() == "Height*Width*Qty" || this.ardx[position]["UnitOfMeasure"].ToString().Trim() == "Height*Width")
                {
                    this.ShowUnitPopup();
                    this.ardz.gridPopup.DataSource = this.argg;
                }
                else
                {
                    // argi is cleared first so that entries from an earlier row are not kept in
                    // the list.
                    this.argi.Clear();

                    FrmMain.SetComboBoxDataUN(this.ardx[position]["Wastage"].ToString(), this.argi);

                    this.ardz.gridPopup.DataSource = this.argi;
                }
            }
            else
            {
                string itemId = this.ardx[position]["ItemID"].ToString();

                FrmMain.SetDataGridComboUnitSetMany(itemId, this.argh);

                this.ardz.gridPopup.DataSource = this.argh;
            }

            Rectangle cellRect = FrmMain.GetCellRect(arjt, ((GridView)arjt).FocusedRowHandle, ((GridView)arjt).FocusedColumn);
            this.areb.Show(this.arjs, cellRect);
        }

        /// <summary>
        /// Key value 13 takes the focused unit, and 115 closes the popup and returns focus to the
        /// grid; any other key is left to the popup.
        /// </summary>
        private void UnitPopupKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    this.SelectUnitFromPopup();
                    return;
                case 115:
                    this.areb.Close();
                    this.arjt.Focus();
                    return;
            }
        }

        private void UnitPopupDoubleClick(object sender, EventArgs e)
        {           
            this.SelectUnitFromPopup();
        }

        /// <summary>
        /// Writes the unit chosen in the popup into column arka of arjt's focused row, closes the
        /// popup, returns focus to that column, and reprices the line through ApplyUnitPrice.
        /// Totals are recalculated and arep set only while neither aref nor aree is set.
        /// </summary>
        private void SelectUnitFromPopup()
        {
            // A list that shows no row gives no cell value, and nothing is taken then.
            if (((GridView)this.ardz.viewPopup).GetFocusedRowCellValue(this.ardz.colId) == null) return;
            // The value is kept as a string for ApplyUnitPrice, while the raw object is what goes
            // into the grid cell.
            string unit = ((GridView)this.ardz.viewPopup).GetFocusedRowCellValue(this.ardz.colId).ToString();
            this.arjt.SetFocusedRowCellValue(this.arka, ((GridView)this.ardz.viewPopup).GetFocusedRowCellValue(this.ardz.colId));
            this.areb.Close();
            this.arjt.Focus();
            this.arjt.FocusedColumn = this.arka;

            this.ApplyUnitPrice(unit);
            
            if (!this.aref && !this.aree)
            {
                this.CalculateTotal();
                this.arep = true;
            }
        }

        /// <summary>
        /// Reprices row arfc for the chosen unit, only when its Discount flag is true. NetPrice
        /// becomes Cost times the price, rounded the same way as Amount in LoadRecurringDetails, or
        /// 0 when Cost is 0. For example Cost 2 with a unit price of 4.5 gives Price 4.5 and
        /// NetPrice 9. A negative Cost is used as is here.
        /// </summary>
        private void ApplyUnitPrice(string unit)
        {
            if ((bool)this.ardx[this.arfc]["Discount"] == false)
            {
                return;
            }

            string itemId = this.ardx[this.arfc]["ItemID"].ToString();
            double unitPrice = FrmMain.GetPriceManyUnits(itemId, unit);
            double price = unitPrice;
            double zero = 0;
            // Only an exact 0 from GetPriceManyUnits triggers the fallback to the item's Price in
            // argz; if argz.Find does not locate the item, the price stays 0.
            if (unitPrice == zero)
            {
                int index = argz.Find(itemId);
                if (index != -1)
                {
                    price = (double)this.argz[index]["Price"];
                }
            }

            double cost = 0;
            // Cost stays 0 if its cell cannot be unboxed as double, and that sets NetPrice to 0
            // below.
            try
            {
                cost = (double)this.ardx[this.arfc].Row["Cost"];
            }
            catch { }

            this.ardx[this.arfc].Row["Price"] = price;

            if (cost != 0)
            {
                this.ardx[this.arfc].Row["NetPrice"] = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(cost * price), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.ardx[this.arfc].Row["NetPrice"] = 0;
            }

            this.ardx[this.arfc].EndEdit();

            this.arom();
        }
  
        private void SetGridEnabled(bool enabled)
        {
            this.arjs.Enabled = enabled;
        }

        /// <summary>
        /// Colours only the arjw cell of the focused row, choosing from the Wastage value of row
        /// arfc: light blue for Height*Width*Qty, light grey for its (Discount) form, light green
        /// for either Height*Width form. Any other value, or a failed read that leaves the string
        /// empty, keeps the default look.
        /// </summary>
        private void GridCustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            string unit = "";
            try
            {
                unit = this.ardx[this.arfc]["Wastage"].ToString();
            }
            catch { }

            if (e.RowHandle != view.FocusedRowHandle)
            {
                return;
            }

            if (e.Column.Name == this.arjw.Name)
            {
                if (unit == "Height*Width*Qty")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (unit == "Height*Width*Qty(Discount)")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if (unit == "Height*Width" || unit == "Height*Width(Discount)")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }



        /// <summary>
        /// Shares the aref/aree guard with HeaderValidated and HeaderEdited, and sets arei on every
        /// change whether or not totals are recalculated.
        /// </summary>
        private void HeaderValueChanged(object sender, EventArgs e)
        {
            if (!this.aref && !this.aree)
            {
                this.CalculateTotal();
                this.arep = true;
            }

            this.arei = true;
        }

        private void HeaderValidated(object sender, EventArgs e)
        {
            if (!this.aref && !this.aree)
            {
                this.CalculateTotal();
                this.arep = true;
            }
        }

        /// <summary>
        /// Sets aree on the first edit made while both flags are clear. While aree stays true,
        /// every guarded CalculateTotal call in this code is skipped.
        /// </summary>
        private void HeaderEdited(object sender, EventArgs e)
        {
            if (!this.aref && !this.aree)
            {
                this.aree = true;
                this.arep = true;
            }
        }

        /// <summary>
        /// When the current row is the last one, has a Reference, and has no ItemID, the grid is
        /// refreshed and the row's edit is committed. Any other position, including -1 when there
        /// are no rows, does nothing.
        /// </summary>
        private void GridRowChanged(object sender, EventArgs e)
        {
            int position = this.BindingContext[this.ardx].Position;

            if (position != -1 && position == this.ardx.Count - 1)
            {
                if (!string.IsNullOrEmpty(this.ardx[position]["Reference"].ToString().Trim()))
                {
                    if (string.IsNullOrEmpty(this.ardx[position]["ItemID"].ToString().Trim()))
                    {
                        this.arjs.Refresh();
                        this.ardx[position].EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Resolves text typed or scanned into the item cell of row arfc and fills the line from
        /// it. Text longer than 25 characters is split as a barcode, and the line gets its item
        /// code, serial and expiry before the lookup. The code is then tried as an ItemID, through
        /// FrmMain.GetItemID, and as a per-unit code; a miss shows a not-found message. With
        /// FrmMain.pbIsPOSNextLine set, a split barcode moves entry to a new line afterwards, found
        /// or not.
        /// </summary>
        private void ProcessItemCode(string code)
        {
            bool nextLine = false;
            bool notFound = true;

            // An arfc of -1 means there is no current detail row, so nothing is read or written.
            if (this.arfc == -1)
            {
                return;
            }

            string itemId = code;

            if (itemId.Length > 25)
            {
                string serial, expiry;
                serial = ""; expiry = "";

                // Barcodes longer than 25 characters are split by fixed positions: characters 2 to
                // 15 are the item code, the last 6 are the expiry as yyyyMM, and the serial runs
                // from position 18 up to 8 characters before the end. For a 32-character code the
                // serial is Substring(18, 6), ending just before the two characters that precede
                // the expiry. A shorter code is looked up as it is.
                code = itemId.Substring(2, 14);
                expiry = itemId.Substring(itemId.Length - 6, 6);
                serial = itemId.Substring(18, itemId.Length - 26);
                System.DateTime expiryDate;
                if (!System.DateTime.TryParseExact(expiry, "yyyyMM", new System.Globalization.CultureInfo("en-US", true), System.Globalization.DateTimeStyles.None, out expiryDate))
                {
                    MessageBox.Show(FrmMain.GetWord("NoRecordFound") + ": " + itemId + "';", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }


                // RowFilter is cleared so Find searches every row of arjq, and Sort is switched to
                // FrmMain.GetFieldName() because Find matches against the current sort key; the
                // earlier sort is put back afterwards. If the 14-character code is found, that
                // row's ItemID replaces it; otherwise the code is kept.
                this.arjq.RowFilter = "";

                string sort = this.arjq.Sort;
                this.arjq.Sort = FrmMain.GetFieldName() + " asc";
                int index = this.arjq.Find(code);
                if (index != -1)
                {
                    code = this.arjq[index]["ItemID"].ToString();
                }
                this.arjq.Sort = sort;

                this.ardx[this.arfc]["ItemID"] = code;
                this.ardx[this.arfc]["SN"] = serial;
                // Parsed with a fixed culture so that "yyyyMM" gives the same month whatever the
                // workstation locale is. An expiry that is not six digits in that form stops the
                // entry above, before the line is changed.
                this.ardx[this.arfc]["ExpDate"] = expiryDate;

                this.ardx[this.arfc].EndEdit();

                // From here on, the lookup uses the resolved code instead of the full barcode.
                itemId = code;

                if (FrmMain.pbIsPOSNextLine)
                {
                    nextLine = true;
                }
            }

            ItemSetDetail detail = new ItemSetDetail();

            if (string.IsNullOrEmpty(itemId))
            {
                return;
            }

            // An empty result from RunGetItemDescription means the text is not a known ItemID. The lookup then
            // tries FrmMain.GetItemID, and after that the per-unit item codes. Only a per-unit
            // match fills detail, and that sets the line's unit of measure below.
            if (string.IsNullOrEmpty(RunGetItemDescription(itemId)))
            {
                code = FrmMain.GetItemID(itemId);
                if (!string.IsNullOrEmpty(code))
                {
                    itemId = code;
                    if (!string.IsNullOrEmpty(RunGetItemDescription(itemId)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    detail = FrmMain.GetItemIDManyUnits(itemId);
                    if (!string.IsNullOrEmpty(detail.ItemID))
                    {
                        itemId = detail.ItemID;
                        if (!string.IsNullOrEmpty(RunGetItemDescription(itemId)))
                        {
                            notFound = false;
                        }
                    }
                }
            }
            else
            {
                notFound = false;
            }

            if (notFound)
            {
                MessageBox.Show(FrmMain.GetWord("NoRecordFound") + ": " + itemId + "';", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.FillItemDetails(itemId);
                if (!string.IsNullOrEmpty(detail.ItemID))
                {
                    this.ardx[this.arfc]["UnitOfMeasure"] = detail.UnitOfMeasure;
                    this.ardx[this.arfc].EndEdit();
                }
            }

            // The current row is posted, a new row is appended and committed, and focus moves to
            // column arju on the next row handle, so entry continues on the new line.
            if (nextLine)
            {
                ((GridView)this.arjt).UpdateCurrentRow();
                this.BindingContext[this.ardx].AddNew();
                this.BindingContext[this.ardx].EndCurrentEdit();
                this.arjs.RefreshDataSource();
                this.arjt.FocusedColumn = this.arju;
                this.arjt.FocusedRowHandle = ((GridView)this.arjt).FocusedRowHandle + 1;
                this.arjs.Focus();
            }

            this.arjt.Focus();
        }
                

        /// <summary>
        /// Acts only when areu was set by a key press, a popup opening or a close-up. It then
        /// recalculates totals if aref and aree are clear, clears arev so ItemLookUpValidating does
        /// not handle the same value again, commits the editor, fills the line and sends two Tab
        /// keys. areu is cleared at the end, so later value changes are ignored until one of those
        /// events sets it again.
        /// </summary>
        private void ItemLookUpEditValueChanged(object sender, EventArgs e)
        {
            if (areu && !this.aref && !this.aree)
            {
                this.CalculateTotal();
            }

            if (areu)
            {
                arev = false;
                var lookUp = sender as CustomGridLookUpEdit;
                string szData = "";
                try
                {
                    szData = lookUp.EditValue.ToString();
                }
                catch { }

                // PostEditor, CloseEditor and UpdateCurrentRow push the editor's value into the
                // bound row before FillItemDetails runs.
                this.arjt.PostEditor();
                this.arjt.CloseEditor();
                this.arjt.UpdateCurrentRow();

                this.FillItemDetails(szData);
                System.Windows.Forms.SendKeys.Send("{TAB}");
                System.Windows.Forms.SendKeys.Send("{TAB}");

                areu = false;
            }
        }

        private void ItemLookUpModified(object sender, EventArgs e)
        {
            arev = true;
        }

        private void ItemLookUpValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The item is processed only if the text was modified since the last handling, which
            // avoids running FillItemDetails twice for one entry.
            if (!arev) return;
            var lookUp = sender as CustomGridLookUpEdit;
            string szData = "";
            try
            {
                szData = lookUp.EditValue.ToString();
            }
            catch { }

            // An empty value only clears arev; the line is not filled and totals are not
            // recalculated. A non-empty value is committed and filled as in
            // ItemLookUpEditValueChanged, but with a single Tab.
            bool isEmpty = string.IsNullOrEmpty(szData);

            if (isEmpty == false)
            {
                this.arjt.PostEditor();
                this.arjt.CloseEditor();
                this.arjt.UpdateCurrentRow();

                this.FillItemDetails(szData);
                System.Windows.Forms.SendKeys.Send("{TAB}");

                if (!this.aref && !this.aree)
                {
                    this.CalculateTotal();
                }
            }

            arev = false;
        }

        /// <summary>
        /// Stores the popup's last height and width in arew and arex. If areu is already set the
        /// handler stops there; otherwise it sets areu and restores the editor text from arfk, so
        /// the next value change is handled by ItemLookUpEditValueChanged.
        /// </summary>
        private void ItemLookUpCloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            Control popup = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if (popup != null)
            {
                this.arew = popup.Size.Height;
                this.arex = popup.Size.Width;
            }

            if (this.areu)
            {
                return;
            }

            this.areu = true;

            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            lookUp.Text = arfk;
        }

        private void ItemLookUpKeyPress(object sender, KeyPressEventArgs e)
        {
            this.areu = true;
        }


        private void ItemLookUpPopup(object sender, EventArgs e)
        {
            this.areu = true;
        }

        /// <summary>
        /// Handles a value the lookup does not find in its list. A non-empty EditValue goes through
        /// ProcessItemCode, which also splits long barcodes, and a Tab moves on. With an empty
        /// EditValue but search text in arlt, areu is cleared when that text resolves to an item
        /// description. In every case arev is cleared and the event is marked handled.
        /// </summary>
        private void ItemLookUpProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            var lookUp = sender as CustomGridLookUpEdit;
            string szData = "";
            try
            {
                szData = lookUp.EditValue.ToString();
            }
            catch { }

            bool isEmpty = string.IsNullOrEmpty(szData);

            if (isEmpty == false)
            {
                this.ProcessItemCode(szData);
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (!string.IsNullOrEmpty(this.arlt.SearchText))
            {
                if (!string.IsNullOrEmpty(this.RunGetItemDescription(this.arlt.SearchText)))
                {
                    this.areu = false;
                }
            }

            arev = false;
            e.Handled = true;
        }


        /// <summary>
        /// Before the lookup opens, arhd.Inventory is reloaded through GetInventorySIx when
        /// FrmMain.pbIsOnlineInv is set; otherwise it is left as it is.
        /// </summary>
        private void ItemLookUpQueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                this.arec.GetInventorySIx(this.arhd.Inventory);
            }
        }

        private void GridUnitCellClick(object sender, EventArgs e)
        {
        }

    }
}
