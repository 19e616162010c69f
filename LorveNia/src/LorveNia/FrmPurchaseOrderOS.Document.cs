/*
 * Loads, totals and prints purchase order documents for this form, and keeps its grid layouts.
 * LoadLookups fills the supplier and customer lists, drops DataView1 rows without stock and loads
 * the order list. FilterBySupplier then narrows DataView1 to one supplier and calls LoadDocument
 * for its first row. LoadDocument reads that document's detail lines, works out each line amount
 * and calls CalculateTotals, which fills the shared wns, wnt, wnu, wnv and wnw fields and the
 * total labels. ManageGridLayouts(false) must fill the www, wwx and wwy memory streams before
 * RestoreLayoutItem_Click can reset layouts from them, and closing saves all six grid layouts to
 * the registry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        /// <summary>
        /// Builds a printable link for the given grid on A4 with a 30-unit top margin, then sends
        /// it straight to the printer when print is true or shows a preview otherwise.
        /// </summary>
        private void PrintGrid(GridControl grid, bool print)
        {
            PrintingSystem printingSystem = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(printingSystem);

            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            link.Margins.Top = 30;
            // The header handler is attached before CreateDocument so that the title is drawn into
            // the pages it generates.
            link.CreateReportHeaderArea += new CreateAreaEventHandler(PrintLink_CreateReportHeaderArea);
            link.Component = grid;
            link.CreateDocument();
            if (print)
            {
                System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
                // A new PrintDocument's PrinterSettings name the system default printer, so this
                // prints without a dialog.
                link.Print(document.PrinterSettings.PrinterName);
            }
            else link.ShowPreview();
        }

        private void PrintLink_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // The print header is the text of the selected xtraTabControl1 tab, centred and 50 units high.
            string title = xtraTabControl1.SelectedTabPage.Text;
            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
            // Only the family name of FrmMain.pfFont is used. The title is always 20 point bold,
            // whatever size that font has.
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);
            float left = 0F;
            float top = 0F;
            // The rectangle spans the full printable width, so the centred string format centres
            // the title across the page.
            RectangleF rect = new RectangleF(left, top, e.Graph.ClientPageSize.Width, 50F);
            e.Graph.DrawString(title, Color.Black, rect, BorderSide.None);
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            // The form, the requested toolbar state and the "♫" prefix are handed to
            // gp.RefreshColor, which does the work.
            gp.RefreshColor(this, toolbarText, "♫");
        }

        private void RefreshParentForm()
        {
            // The parent's BackColor is changed and then set back, so it repaints while its colour
            // stays as it was.
            Color backColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// The order matters here. Form state and grid layouts are saved while the grids still
        /// exist, FrmMain's menu and toolbar flags are set and the parent is repainted, and Dispose
        /// runs last.
        /// </summary>
        private void FrmPurchaseOrderOS_Closing(object sender, CancelEventArgs e)
        {
            gp.SaveFormState(this, pnFormIntWidth, wnq);
            ManageGridLayouts(true);
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseOS;
            FrmMain.pbMenu = true;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentForm();
            base.Dispose();
        }

        /// <summary>
        /// True saves the six grid views' layouts to the registry. False first snapshots three of
        /// them to memory streams and then loads all six from the registry.
        /// </summary>
        private void ManageGridLayouts(bool saveToRegistry)
        {
            if (saveToRegistry)
            {
                // Each registry key is "♫" plus the form's Text plus the view's Name. Changing the
                // caption or a view name means earlier saved layouts are no longer found.
                prPurchaseRView.SaveLayoutToRegistry("♫" + Text + prPurchaseRView.Name);
                wse.SaveLayoutToRegistry("♫" + Text + wse.Name);
                wsd.SaveLayoutToRegistry("♫" + Text + wsd.Name);
                wuu.SaveLayoutToRegistry("♫" + Text + wuu.Name);
                stockView.SaveLayoutToRegistry("♫" + Text + stockView.Name);
                scanView.SaveLayoutToRegistry("♫" + Text + scanView.Name);
            }
            else
            {
                // The layout the grids have before the registry is read is kept in memory streams,
                // so "Restore Layout" can return to it. Only prPurchaseRView, wse and wsd get such a copy.
                www.Seek(0, SeekOrigin.Begin);
                prPurchaseRView.SaveLayoutToStream(www);
                // The stream is rewound after writing, so that a later RestoreLayoutFromStream
                // reads the snapshot from its start.
                www.Seek(0, SeekOrigin.Begin);
                wwx.Seek(0, SeekOrigin.Begin);
                wse.SaveLayoutToStream(wwx);
                wwx.Seek(0, SeekOrigin.Begin);
                wwy.Seek(0, SeekOrigin.Begin);
                wsd.SaveLayoutToStream(wwy);
                wwy.Seek(0, SeekOrigin.Begin);
                // This runs only after all three snapshots are taken, so the streams hold the
                // design-time layout rather than the user's saved one.
                prPurchaseRView.RestoreLayoutFromRegistry("♫" + Text + prPurchaseRView.Name);
                wse.RestoreLayoutFromRegistry("♫" + Text + wse.Name);
                wsd.RestoreLayoutFromRegistry("♫" + Text + wsd.Name);
                wuu.RestoreLayoutFromRegistry("♫" + Text + wuu.Name);
                stockView.RestoreLayoutFromRegistry("♫" + Text + stockView.Name);
                scanView.RestoreLayoutFromRegistry("♫" + Text + scanView.Name);
            }
        }

        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only column header menus are changed. Items 3 and 4 are disabled by position, so
            // this expects the menu to have at least five items.
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string otherTax = "";
            try
            {
                // The colour follows the binding's current prDetailBindingSource row, not the row being drawn. If it
                // cannot be read, otherTax stays empty and no colour is set.
                otherTax = prDetailBindingSource[BindingContext[prDetailBindingSource].Position]["othertax"].ToString().Trim();
            }
            catch
            {
            }
            // Only the focused row's cell in the wth column is coloured. "RBD" gives light blue,
            // "FNB" light grey and "SSE" light green, and any other value keeps the default
            // appearance.
            if (e.RowHandle == view.FocusedRowHandle)
            {
                if (e.Column.Name == wth.Name)
                {
                    if (otherTax == "RBD")
                    {
                        e.Appearance.BackColor = Color.LightBlue;
                    }
                    else if (otherTax == "FNB")
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                    else if (otherTax == "SSE")
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                    }
                }
            }
        }

        private void GridView_GroupPanelMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Menus other than the group panel menu are left as they are.
            if (e.MenuType != GridMenuType.Group)
                return;
            GridViewGroupPanelMenu groupPanelMenu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem itemRestoreLayout = new DXMenuItem("Restore Layout", new EventHandler(RestoreLayoutItem_Click));
            // The Tag holds the menu the item was added to. RestoreLayoutItem_Click chooses grids
            // by the selected tab, not by this Tag.
            itemRestoreLayout.Tag = e.Menu;
            groupPanelMenu.Items.Add(itemRestoreLayout);
        }

        private void RestoreLayoutItem_Click(object sender, EventArgs e)
        {
            switch (tabControl.SelectedIndex)
            {
                // The tab index decides which grids are reset. Tab 2 resets only prPurchaseRView. Tab 3 resets
                // wse and then wsd after the switch. Any other tab resets nothing.
                case 2:
                    www.Seek(0, SeekOrigin.Begin);
                    prPurchaseRView.RestoreLayoutFromStream(www);
                    // Rewinding again after reading lets the same snapshot be restored on a later
                    // click.
                    www.Seek(0, SeekOrigin.Begin);
                    return;
                case 3:
                    wwx.Seek(0, SeekOrigin.Begin);
                    wse.RestoreLayoutFromStream(wwx);
                    wwx.Seek(0, SeekOrigin.Begin);
                    break;
                default:
                    return;
            }
            // This is reached only from case 3, because case 2 and the default case return.
            wwy.Seek(0, SeekOrigin.Begin);
            wsd.RestoreLayoutFromStream(wwy);
            wwy.Seek(0, SeekOrigin.Begin);
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab sets its own toolbar state. Tab 0 uses the stored updateToolbarStatus, tabs
            // 2 and 3 allow only print and Excel, and tabs 1 and 4 disable everything. An index
            // above 4 leaves the toolbar as it is.
            switch (tabControl.SelectedIndex)
            {
                case 0: RefreshToolbar(updateToolbarStatus);
                    break;
                case 1: RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    // Totals are recalculated on tab 1 so the labels match the detail lines
                    // currently loaded.
                    CalculateTotals();
                    break;
                case 2: RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
                case 3: RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
                case 4: RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
            }
            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            // The status bar shows the row count of the view behind the selected tab, formatted
            // with FrmMain.pszNumberF. Tabs 0 and 1 both count the filtered DataView1, and tab 4
            // or any other index leaves the label unchanged.
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + DataView1.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + DataView1.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + wro.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    // On tab 3 the count follows the inner xtraTabControl1 page: page 0 counts wry
                    // and any other page counts wvl.
                    if (xtraTabControl1.SelectedTabPageIndex == 0)
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + wry.Count.ToString(FrmMain.pszNumberF);
                    else
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + wvl.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        private void LoadDocument(string docNo)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The document loaded belongs to DataView1's current row. At position -1 nothing is
            // loaded, but the attachment icon below is still updated for docNo.
            int position = BindingContext[DataView1].Position;

            if (position != -1)
            {
                try { invoiceDateDateTimePicker.Value = (DateTime)DataView1[position]["buydate"]; }
                catch { }
                try { _dsInventory.PurchaseDetail.Clear(); }
                catch { }
                // cmdDocument must already hold an @docno parameter. Only its value is set here.
                cmdDocument.Parameters["@docno"].Value = docNo;
                if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                    FrmMain.ConnectionDb.Open();
                try { _dsInventory.PurchaseDetail.Load(cmdDocument.ExecuteReader()); }
                catch { }
                // The connection is closed after the load whether or not it was open before this
                // method ran.
                FrmMain.ConnectionDb.Close();
                // The count is taken after the load, so it covers only this document's lines
                // because the table was cleared first.
                int count = BindingContext[prDetailBindingSource].Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        double quantity, unitcost;
                        try { quantity = (double)prDetailBindingSource[i].Row["quantity"]; }
                        catch { quantity = 0; }
                        try { unitcost = (double)prDetailBindingSource[i].Row["unitcost"]; }
                        catch { unitcost = 0; }

                        // This amount is quantity * unitcost / 100 rounded to 2 places, as in
                        // CalculateTotals. For example, 200 and 5 give 10.00 here.
                        if (unitcost != 0 && quantity != 0)
                            prDetailBindingSource[i].Row["amount"] = Math.Round(quantity * unitcost / 100, 2);
                        else
                            prDetailBindingSource[i].Row["amount"] = 0;
                        // EndEdit commits the computed amount before the loop moves to the next
                        // row.
                        prDetailBindingSource[i].EndEdit();
                    }
                    CalculateTotals();
                    // AcceptChanges runs after the totals, so the recomputed amounts become the
                    // rows' unchanged state instead of pending edits. DataView1's table is treated
                    // the same way.
                    prDetailBindingSource.Table.AcceptChanges();
                    DataView1.Table.AcceptChanges();
                    // The seq sort is applied only after the loop, so the loop's indices follow
                    // the order in which the rows were loaded.
                    prDetailBindingSource.Sort = "seq ASC";
                }
                else
                {
                    ClearTotals();
                }
            }
            // gp.CheckAttached decides whether the attachment picture is visible for this document
            // number.
            picAttachment.Visible = gp.CheckAttached(docNo, "♫");
            Cursor.Current = Cursors.Default;
        }

        private void LoadLookups()
        {
            // One command object is reused for four queries in turn: stocked item codes,
            // suppliers, customers and the order list.
            DbCommand command = pDbProvider.GetCommand();
            command.Connection = FrmMain.ConnectionDb;
            // When FrmMain.piDatabase is 1, dbo-qualified names and CONVERT are used. Otherwise
            // the names are unqualified and CAST is used. Both forms return the same columns.
            if (FrmMain.piDatabase == 1)
                command.CommandText = @"SELECT invcode FROM dbo.Inventory WHERE totalqtyonhand>0 --AND invcode IN (SELECT invcode FROM dbo.Supplierprice WHERE effstartdate<=@Date AND(effenddate IS NULL OR effenddate>=@Date) AND exceptfldag=0) AND exceptstockag=0 
    ORDER BY invcode";
            else
                command.CommandText = @"SELECT invcode FROM Inventory WHERE totalqtyonhand>0 --AND invcode IN (SELECT invcode FROM Supplierprice WHERE effstartdate<=@Date AND(effenddate IS NULL OR effenddate>=@Date) AND exceptfldag=0) AND exceptstockag=0 
    ORDER BY invcode";
            pDbProvider.SetParameter(command, "@Date", DbType.DateTime, 0);
            command.Parameters["@Date"].Value = FrmMain.pdDate;
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            try { _dsInventory.InventoryDistinct.Load(command.ExecuteReader()); }
            catch { }
            // Sorting on invcode is what DefaultView.Find searches. Find returns -1 when no row
            // has that key.
            _dsInventory.InventoryDistinct.DefaultView.Sort = "invcode";
            int found = 0;
            int index = 0;
            // The loop runs backwards so that removing row r does not shift rows not yet visited.
            // With rows A, B and C where B has no stock, C is kept, B is removed and A is then
            // checked at index 0.
            for (int r = DataView1.Count - 1; r >= 0; r--)
            {
                found = _dsInventory.InventoryDistinct.DefaultView.Find(DataView1[r]["invcode"].ToString().Trim());
                if (found == -1)
                    this.BindingContext[DataView1].RemoveAt(r);
            }
            // Committing the removals keeps them from staying as pending deletes in DataView1's
            // table.
            DataView1.Table.AcceptChanges();
            _dsInventory.InventoryDistinct.Clear();
            if (FrmMain.piDatabase == 1)
                command.CommandText = @"SELECT 0 AS seq, RTRIM(supcode) AS supcode, RTRIM(supname) AS supname, address, salespersonID, RTRIM(telephone) AS telephone, RTRIM(fax) AS fax, termdays, CONVERT(numeric(18,2),salesdiscpct) AS salesdiscpct 
    FROM dbo.Supplier WHERE cancelag<>'1' AND supcode<>'' ORDER BY supcode, supname";
            else
                command.CommandText = @"SELECT 0 AS seq, RTRIM(supcode) AS supcode, RTRIM(supname) AS supname, address, salespersonID, RTRIM(telephone) AS telephone, RTRIM(fax) AS fax, termdays, CAST(salesdiscpct AS DECIMAL(18,2)) AS salesdiscpct FROM Supplier 
    WHERE cancelag<>'1' AND supcode<>'' ORDER BY supcode,supname";

            try { _dsInventory.InventoryDistinct.Load(command.ExecuteReader()); }
            catch { }

            // With wrz unsorted, the row just added is the last in the view, so Count - 1
            // addresses it. Sorting by name happens once the list is built.
            wrz.Sort = "";
            _dsInventory.InventoryDistinct.DefaultView.Sort = "supcode";
            // Each wpi row whose trimmed supcode is an active supplier adds one entry, so a
            // supcode that repeats in wpi is listed more than once.
            for (int r = 0; r < wpi.Count; r++)
            {
                found = _dsInventory.InventoryDistinct.DefaultView.Find(wpi[r]["supcode"].ToString().Trim());
                if (found != -1)
                {
                    wrz.AddNew();
                    index = wrz.Count - 1;
                    wrz[index]["code"] = wpi[r]["supcode"];
                    wrz[index]["name"] = wpi[r]["supname"];
                    wrz[index].EndEdit();
                }
            }
            wrz.Sort = "name";
            for (int r = 0; r < wrz.Count; r++)
            {
                wot.Add(new MiscTable(wrz[r]["code"].ToString().Trim(), wrz[r]["name"].ToString().Trim()));
            }
            // ArrayList.Clone is a shallow copy. Adding to or removing from wot later does not
            // change wou, but both lists share the same MiscTable objects.
            wou = (ArrayList)wot.Clone();
            wrl.DataSource = wot;
            _dsInventory.InventoryDistinct.Clear();
            if (FrmMain.piDatabase == 1)
                command.CommandText = @"SELECT 0 AS seq, RTRIM(custcode) AS custcode, RTRIM(custname) AS custname, address, areacode, RTRIM(telephone) AS telephone, salespersonID, CONVERT(numeric(18,2),salesdiscpct) AS salesdiscpct FROM dbo.Customer 
    WHERE cancelag<>'1' AND custcode<>'' ORDER BY custcode";
            else
                command.CommandText = @"SELECT 0 AS seq, RTRIM(custcode) AS custcode, RTRIM(custname) AS custname, address, areacode, RTRIM(telephone) AS telephone, salespersonID, CAST(salesdiscpct AS DECIMAL(18,2)) AS salesdiscpct FROM Customer 
    WHERE cancelag<>'1' AND custcode<>'' ORDER BY custcode";
            try { _dsInventory.InventoryDistinct.Load(command.ExecuteReader()); }
            catch { }
            // wnz and wrz's rows are emptied first, so the customer list does not append to
            // earlier entries or supplier rows.
            wnz.Clear();
            wrz.Sort = "";
            try { wrz.Table.Clear(); }
            catch { }
            for (int r = 0; r < _dsInventory.InventoryDistinct.DefaultView.Count; r++)
            {
                // Each customer code is looked up with wph.Find, which searches by wph's own sort
                // key. The code and name stored come from the matching wph row, not from the
                // customer query.
                found = wph.Find(_dsInventory.InventoryDistinct.DefaultView[r]["custcode"].ToString().Trim());
                if (found != -1)
                {
                    wrz.AddNew();
                    index = wrz.Count - 1;
                    wrz[index]["code"] = wph[found]["code"];
                    wrz[index]["name"] = wph[found]["name"];
                    wrz[index].EndEdit();
                }
            }
            wrz.Sort = "name";
            for (int r = 0; r < wrz.Count; r++)
            {
                wnz.Add(new MiscTable(wrz[r]["code"].ToString().Trim(), wrz[r]["name"].ToString().Trim()));
            }
            // SalesDetail1 is cleared only when wro has rows.
            if (wro.Count > 0)
                _dsInventory.SalesDetail1.Clear();
            if (FrmMain.piDatabase == 1)
            {
                // The full order list is loaded when no department restriction applies or the user
                // is a supervisor. Otherwise only orders whose trimmed departcode matches the
                // user's department are loaded.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                    command.CommandText = @"SELECT RTRIM(docno) AS docno, RTRIM(docordsO) AS docordsO, RTRIM(dcmno) AS dcmno, buydate, RTRIM(xrefno) AS xrefno, RTRIM(ordno) AS ordno 
    FROM dbo.PurchaseOrderOS ORDER BY buydate DESC, docordsO DESC";
                else
                {
                    command.CommandText = @"SELECT RTRIM(docno) AS docno, RTRIM(docordsO) AS docordsO, RTRIM(dcmno) AS dcmno, buydate, RTRIM(xrefno) AS xrefno, RTRIM(ordno) AS ordno FROM dbo.PurchaseOrderOS 
    WHERE RTRIM(departcode)=@departcode ORDER BY buydate DESC,docordsO DESC";
                    // SetDepartmentParameter clears the earlier @Date parameter, so the command
                    // carries only @departcode.
                    SetDepartmentParameter(command);
                }
            }
            else
            {
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                    command.CommandText = @"SELECT RTRIM(docno) AS docno, RTRIM(docordsO) AS docordsO, RTRIM(dcmno) AS dcmno, buydate, RTRIM(xrefno) AS xrefno, RTRIM(ordno) AS ordno FROM PurchaseOrderOS 
    ORDER BY buydate DESC, docordsO DESC";
                else
                {
                    command.CommandText = @"SELECT RTRIM(docno) AS docno, RTRIM(docordsO) AS docordsO, RTRIM(dcmno) AS dcmno, buydate, RTRIM(xrefno) AS xrefno, RTRIM(ordno) AS ordno FROM PurchaseOrderOS 
    WHERE RTRIM(departcode)=@departcode ORDER BY buydate DESC, docordsO DESC";
                    SetDepartmentParameter(command);
                }
            }

            try { _dsInventory.SalesDetail1.Load(command.ExecuteReader()); }
            catch { }
            // Because load errors are swallowed above, the connection is still closed and the
            // record count still refreshed when a query fails.
            FrmMain.ConnectionDb.Close();
            ShowRecordCount();
        }

        private void SetDepartmentParameter(DbCommand command)
        {
            // Clearing first removes any parameters left on the reused command, then @departcode
            // is added. A null department becomes an empty string so the parameter always has a
            // value.
            command.Parameters.Clear();
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@departcode";
            parameter.Value = FrmMain.pszDepartmentNo ?? "";
            command.Parameters.Add(parameter);
        }

        private void FilterBySupplier()
        {
            // The old document's lines and totals are cleared before filtering, so they never show
            // against another supplier.
            if (prDetailBindingSource.Count > 0)
            {
                DataTable detailTable = prDetailBindingSource.Table;
                detailTable.Clear();
                ClearTotals();
            }
            // With no supplier selected, DataView1's filter is left as it was.
            if (wrl.SelectedIndex == -1)
                return;
            string filtername = "";
            // A selected value of S01 gives the filter [supcode] = 'S01'.
            filtername = "[supcode] = '" + wrl.SelectedValue.ToString() + "'";
            DataView1.RowFilter = filtername;
            // If the supplier has no orders, the detail grid stays empty and the totals stay at
            // zero.
            if (DataView1.Count > 0)
            {
                // Moving to row 0 gives LoadDocument a current row, and wrm.Text supplies that
                // row's document number.
                this.BindingContext[DataView1].Position = 0;
                LoadDocument(wrm.Text);
            }
        }

        private void ClearTotals()
        {
            // The "F" format writes zero with the culture's default number of decimals, for
            // example 0.00, into the four total labels.
            int zero = 0;
            wsx.Text = zero.ToString("F");
            wsw.Text = zero.ToString("F");
            labTerm.Text = zero.ToString("F");
            invoiceNoLabel.Text = zero.ToString("F");
        }

        private void ReadOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops typed characters from reaching the control,
            // so it cannot be edited from the keyboard.
            e.Handled = true;
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Down or Return moves focus to the next control in tab order, and Up moves it back to
            // the previous one.
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
                ProcessTabKey(true);
            if (e.KeyCode == Keys.Up)
                ProcessTabKey(false);
        }

        private void CalculateTotals()
        {
            double total = 0, charges = 0;
            double discpct = 0;
            // The shared totals are reset so repeated calls do not accumulate. wns sums
            // quantities, wnt sums rounded line costs and wnu sums discounts.
            wns = 0;
            wnt = 0;
            wnu = 0;
            for (int i = 0; i < prDetailBindingSource.Count; i++)
            {
                double quantity = 0, amount = 0, unitcost = 0, countunitcost = 0;
                discpct = 0;
                try { quantity = (double)prDetailBindingSource[i]["quantity"]; }
                catch { }
                try { unitcost = (double)prDetailBindingSource[i]["unitcost"]; }
                catch { }
                try { discpct = (double)prDetailBindingSource[i]["discpct"]; }
                catch { }
                // Lines with zero quantity add nothing to any total, even if they have an amount.
                if (quantity != 0)
                {
                    wns += quantity;
                    // When unitcost is zero, the line's stored amount is used instead. Rounding
                    // uses FrmMain.piDecimal places and the FrmMain.pMRound mode, through decimal.
                    if (unitcost != 0)
                    {
                        countunitcost = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitcost / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                        try { countunitcost = (double)prDetailBindingSource[i]["amount"]; }
                        catch { }
                    wnt += countunitcost;
                    if (discpct != 0)
                    {
                        // For quantity 200, unitcost 5 and discpct 10, the cost is 10. When
                        // checked, the discount is (200 - 10) * 10 / 100 = 19.
                        if (checkBox1.Checked)
                            amount = Convert.ToDouble(Math.Round(Convert.ToDecimal((quantity - countunitcost) * discpct / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            // When unchecked, the discount is the percentage contained in the
                            // figure: 190 - 190 / 1.1 = 17.27 at two decimals.
                            double amo = quantity - countunitcost;
                            amount = Math.Round(amo - amo / (1 + discpct / 100), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    wnu += amount;
                }
            }
            // Header amounts come from DataView1's current row. If there is no row or a value is
            // missing, the cast fails and the amount stays 0.
            try { total = (double)DataView1[this.BindingContext[DataView1].Position]["acrdamt"]; }
            catch { }
            try { charges = (double)DataView1[this.BindingContext[DataView1].Position]["charges"]; }
            catch { }
            // wnv and wnw keep acrdamt and charges separately before they are added together into
            // total.
            wnv = total;
            wnw = charges;
            total += charges;
            // When receivedCheckBox is checked, one discount from the order row replaces the per-line discounts
            // gathered in wnu. It is applied to the summed quantity minus the summed unit cost.
            if (receivedCheckBox.Checked)
            {
                discpct = 0;
                try { discpct = (double)DataView1[this.BindingContext[DataView1].Position]["discpct"]; }
                catch { }
                // With summed quantity 200, summed cost 10 and an order discpct of 10, wnu becomes
                // 19 when checked or 17.27 when unchecked, replacing the line sums.
                if (checkBox1.Checked)
                    wnu = Convert.ToDouble(Math.Round(Convert.ToDecimal((wns - wnt) * discpct / 100), FrmMain.piDecimal, FrmMain.pMRound));
                else
                {
                    double am = wns - wnt;
                    wnu = Convert.ToDouble(Math.Round(Convert.ToDecimal(am - am / (1 + discpct / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            wsx.Text = wnu.ToString("F");
            wsw.Text = wnt.ToString("F");
            labTerm.Text = total.ToString("F");
            // The final figure is summed quantity minus summed cost plus total, and also plus the
            // discount when checkBox1 is checked. With the example above and a total of 0, that
            // gives 209 when checked or 190 when unchecked.
            if (checkBox1.Checked)
                wns = Convert.ToDouble(Math.Round(Convert.ToDecimal(wns - wnt + wnu + total), FrmMain.piDecimal, FrmMain.pMRound));
            else
                wns = Convert.ToDouble(Math.Round(Convert.ToDecimal(wns - wnt + total), FrmMain.piDecimal, FrmMain.pMRound));
            invoiceNoLabel.Text = wns.ToString("F");
        }

        private void PrintReport()
        {
            // Nothing is printed while no report is selected in cmbSpec.
            if (cmbSpec.SelectedIndex == -1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // The report is rebuilt only when the chosen report's text changes. Otherwise the
            // cached cachedReport is reused.
            if (cachedReportSpec != cmbSpec.Text)
            {
                cachedReportSpec = cmbSpec.Text;
                cachedReport = new XtraReport();
                // cmbSpec's selected value must parse as an integer. gp.CreateReport builds the
                // report from it and sets its Tag.
                gp.CreateReport(cachedReport, int.Parse(cmbSpec.SelectedValue.ToString()));
            }
            // The four known Tags set the filter and sort of SalesDetail1's default view. "TX" and
            // "ST" keep only rows with tax above 0. Any other Tag leaves the previous filter and
            // sort in place.
            if (cachedReport.Tag.ToString() == "DO")
            {
                _dsInventory.SalesDetail1.DefaultView.RowFilter = "";
                _dsInventory.SalesDetail1.DefaultView.Sort = "custcode";
            }
            else if (cachedReport.Tag.ToString() == "DT")
            {
                _dsInventory.SalesDetail1.DefaultView.RowFilter = "";
                _dsInventory.SalesDetail1.DefaultView.Sort = "code";
            }
            else if (cachedReport.Tag.ToString() == "TX")
            {
                _dsInventory.SalesDetail1.DefaultView.RowFilter = "tax>0";
                _dsInventory.SalesDetail1.DefaultView.Sort = "custcode";
            }
            else if (cachedReport.Tag.ToString() == "ST")
            {
                _dsInventory.SalesDetail1.DefaultView.RowFilter = "tax>0";
                _dsInventory.SalesDetail1.DefaultView.Sort = "code";
            }
            // The report is bound to the default view, so the filter and sort set just above
            // decide its rows and their order.
            cachedReport.DataSource = _dsInventory.SalesDetail1.DefaultView;
            ReportPrintTool printTool = new ReportPrintTool(cachedReport);
            // The document is built before the print dialog or preview is opened.
            cachedReport.CreateDocument(false);
            // boolPrint chooses between printing through a dialog and showing a preview.
            if (boolPrint)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else printTool.ShowPreviewDialog();
            // Only the print tool is disposed. cachedReport is kept for reuse when the same report
            // is chosen again.
            printTool.Dispose();
        }
    }
}
