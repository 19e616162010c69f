/*
 * Loads, checks and applies per-invoice detail data on the sales invoice form. Bank-detail rows
 * are fetched with one of three commands chosen by FrmMain.pszUseOtherDeposit, and their TAX rows
 * are summed into a stored total that can later be compared against a fresh read. Recurring
 * templates from RecurringPOSO, inventory reference tables, lot numbers, promotion discounts and
 * unit lists are also loaded here. Several leave handlers spread one header value (discount
 * percent, weight, a discount amount) across every line in bbg and then call bye() once. Report
 * design binds an empty schema chosen by the report's Tag, opens a designer, and afterwards
 * rebuilds the report combo lists.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DataGridNetPlus;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTab;

namespace LorveNia
{
 public partial class FrmSalesInvoice : MDIForm
 {
    /// <summary>
    /// Refills bgl.BankDetail for the current bgr row. "Default" runs bai with no parameter,
    /// "Specific Deposit" runs bah keyed by the row's ID, and any other setting runs bag keyed by
    /// its ProductCode.
    /// </summary>
    private void LoadBankDetail()
    {
        var position = BindingContext[bgr].Position;
        // With no current row there is nothing to key the query on, so the bank rows already
        // loaded are left as they are.
        if (position == -1)
        {
            return;
        }
        // Clearing first keeps rows from the previous load from sitting alongside the new result.
        if (bgl.BankDetail.DefaultView.Count > 0)
        {
            bgl.BankDetail.Clear();
        }
        // The shared connection is opened only when closed, and it is closed at the end whichever
        // branch ran, even if it was open before the call.
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
        {
            FrmMain.ConnectionStd.Open();
        }
        if (FrmMain.pszUseOtherDeposit == "Default")
        {
            try
            {
                // An exception from the reader is swallowed, which leaves BankDetail empty after
                // the clear.
                bgl.BankDetail.Load(bai.ExecuteReader());
            }
            catch
            {
            }
        }
        else if (FrmMain.pszUseOtherDeposit == "Specific Deposit")
        {
            bah.Parameters["@PK"].Value = bgr[position]["ID"];
            try
            {
                bgl.BankDetail.Load(bah.ExecuteReader());
            }
            catch
            {
            }
        }
        else
        {
            bag.Parameters["ProductCode"].Value = bgr[position]["ProductCode"];
            try
            {
                bgl.BankDetail.Load(bag.ExecuteReader());
            }
            catch
            {
            }
        }
        FrmMain.ConnectionStd.Close();
    }

    /// <summary>
    /// Sums BankF over the TAX rows of BankDetail and writes the total into MoreInfo of the current
    /// bgr row and into bkx. For example, TAX rows of 12.5 and 7.5 give 20, shown as "20.00".
    /// </summary>
    private void UpdateTaxTotal()
    {
        var position = BindingContext[bgr].Position;
        if (position == -1)
        {
            return;
        }
        // With no bank rows at all, MoreInfo keeps its previous value rather than being set to
        // zero.
        if (bgl.BankDetail.DefaultView.Count <= 0)
        {
            return;
        }
        double taxTotal = 0.0;
        // The filter narrows the shared DefaultView in place, so it is reset to empty after the
        // loop for other readers of the view.
        bgl.BankDetail.DefaultView.RowFilter = "RecType = 'TAX'";
        for (int i = 0; i < bgl.BankDetail.DefaultView.Count; i++)
        {
            try
            {
                // A BankF that is DBNull or not a double fails the cast and that row adds nothing.
                taxTotal += (double)bgl.BankDetail.DefaultView[i]["BankF"];
            }
            catch
            {
            }
        }
        bgl.BankDetail.DefaultView.RowFilter = "";
        bgr[position]["MoreInfo"] = taxTotal;
        bgr[position].EndEdit();
        // The format groups thousands with two decimals, so 1234.5 shows as "1,234.50".
        bkx.Text = taxTotal.ToString("#,##0.00");
        // When neither bbu nor bbt is set, EditRecord() runs and bcd is set before bye().
        if (!bbu && !bbt)
        {
            EditRecord();
            bcd = true;
        }
        bye();
    }

    /// <summary>
    /// Re-reads the bank detail into a schema copy and sums BankF of the fetched rows whose AutoNo
    /// matches a TAX row now in BankDetail. Returns true when there is no current row or when that
    /// sum and MoreInfo agree at FrmMain.piDecimal places.
    /// </summary>
    private bool IsTaxTotalUnchanged()
    {
        var unchanged = true;
        var position = BindingContext[bgr].Position;
        if (position == -1)
        {
            return unchanged;
        }
        // Clone copies structure only, so the reload never touches the in-memory BankDetail rows.
        var table = bgl.BankDetail.Clone();
        // DefaultView.Find searches the sort key, so the copy must be sorted on AutoNo before the
        // lookups below.
        table.DefaultView.Sort = "AutoNo";
        // MoreInfo must hold a double here; this cast sits outside any try.
        var expectedTotal = (double)bgr[position]["MoreInfo"];
        double taxTotal = 0;
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
        {
            FrmMain.ConnectionStd.Open();
        }
        // Same three-way choice of command as LoadBankDetail, so the copy comes from the same
        // source.
        if (FrmMain.pszUseOtherDeposit == "Default")
        {
            try
            {
                table.Load(bai.ExecuteReader());
            }
            catch
            {
            }
        }
        else if (FrmMain.pszUseOtherDeposit == "Specific Deposit")
        {
            bah.Parameters["@PK"].Value = bgr[position]["ID"];
            try
            {
                table.Load(bah.ExecuteReader());
            }
            catch
            {
            }
        }
        else
        {
            bag.Parameters["ProductCode"].Value = bgr[position]["ProductCode"];
            try
            {
                table.Load(bag.ExecuteReader());
            }
            catch
            {
            }
        }
        FrmMain.ConnectionStd.Close();
        // Only AutoNo is taken from the in-memory TAX rows; the amounts come from the freshly read
        // copy.
        bgl.BankDetail.DefaultView.RowFilter = "RecType = 'TAX'";
        var index = 0;
        for (var i = 0; i < bgl.BankDetail.DefaultView.Count; i++)
        {
            // Find returns -1 when the row is absent from the database result, and such rows add
            // nothing.
            index = table.DefaultView.Find(bgl.BankDetail.DefaultView[i]["AutoNo"]);
            if (index != -1)
            {
                try
                {
                    var amount = 0.0;
                    // TryParse leaves amount at 0 for an empty or non-numeric value.
                    double.TryParse(table.DefaultView[index]["BankF"].ToString(), out amount);
                    taxTotal += amount;
                }
                catch
                {
                }
            }
        }
        bgl.BankDetail.DefaultView.RowFilter = "";
        // With piDecimal 2, a re-read 20.004 and a stored 20.0 both round to 20.00, so the total
        // counts as unchanged.
        if (Math.Round(taxTotal, FrmMain.piDecimal) != Math.Round(expectedTotal, FrmMain.piDecimal))
        {
            unchanged = false;
        }
        return unchanged;
    }

    /// <summary>
    /// OnLookupEnter only acts once boc has been enabled here.
    /// </summary>
    private void OnLookupMouseDown(object sender, MouseEventArgs e)
    {
        boc.Enabled = true;
    }

    /// <summary>
    /// Keeps the value the discount had on entry in bdk (0 if the text does not parse) and sets bch
    /// so the leave handler knows an edit began here.
    /// </summary>
    private void OnDiscountEnter(object sender, EventArgs e)
    {
        bch = true;
        var d = 0.0;
        double.TryParse(bhe.Text, out d);
        bdk = d;
    }

    private void OnDiscountLeave(object sender, EventArgs e)
    {
        var discount = 0.0;
        // Without bch, or with unparseable text, no line is changed; bch is cleared in every case.
        if (bch && double.TryParse(bhe.Text, out discount))
        {
            // Comparing at FrmMain.piDecimalC places means, with 2 places, 5.001 against 5.0
            // counts as unchanged and the lines are left alone.
            if (Math.Round(bdk, FrmMain.piDecimalC) != Math.Round(discount, FrmMain.piDecimalC))
            {
                // Every line gets the same DiscPercent and bye() runs once after all edits.
                for (var i = 0; i < bbg.Count; i++)
                {
                    bbg[i]["DiscPercent"] = discount;
                    bbg[i].EndEdit();
                }
                bye();
            }
        }
        bch = false;
    }

    /// <summary>
    /// Needs at least one line in bbg; passes brm and boc texts under type "SOIN" to FrmRecurring
    /// with bSave set before showing it.
    /// </summary>
    private void SaveRecurring()
    {
        if (bbg.Count <= 0)
        {
            return;
        }
        using (var recurring = new FrmRecurring())
        {
            recurring.LoadData("SOIN");
            recurring.AddRecord(brm.Text, boc.Text, "SOIN");
            recurring.bSave = true;
            recurring.ShowDialog(this);
        }
    }

    /// <summary>
    /// Shows the recurring list and applies the reference picked there; an empty or null
    /// szReference leaves the invoice unchanged.
    /// </summary>
    private void LoadRecurring()
    {
        bij.Focus();
        var text = "";
        using (var recurring = new FrmRecurring())
        {
            recurring.LoadData("SOIN");
            recurring.ShowDialog(this);
            text = recurring.szReference;
        }
        if (!string.IsNullOrEmpty(text))
        {
            ApplyRecurring(text);
        }
    }

    /// <summary>
    /// Copies the RecurringPOSO rows whose RefNo1 equals the reference onto the bgr row at the
    /// current position, which is read again on each pass.
    /// </summary>
    private void ApplyRecurring(string reference)
    {
        if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
        {
            FrmMain.ConnectionDb.Open();
        }
        // Parameters are cleared so only this one value binds the single positional "?"
        // placeholder, and it is removed again after the reader closes.
        var command = axu;
        command.CommandText = "Select * from RecurringPOSO where RefNo1 = ?";
        command.Parameters.Clear();
        var parameter = command.CreateParameter();
        parameter.Value = reference;
        command.Parameters.Add(parameter);
        var dataReader = command.ExecuteReader();
        // bcd doubles as a found flag here: false before the loop, set true by each row read.
        bcd = false;
        while (dataReader.Read())
        {
            var selectedIndex = BindingContext[bgr].Position;
            bgr[selectedIndex]["ProductCode"] = dataReader["ProductCode"];
            bgr[selectedIndex]["SerialNo"] = dataReader["SerialNo"];
            bgr[selectedIndex]["DiscPercent"] = dataReader["DiscPercent"];
            bgr[selectedIndex]["InvoiceQty"] = dataReader["InvoiceQty"];
            bgr[selectedIndex]["UnitOfMeasure"] = dataReader["UnitOfMeasure"];
            bgr[selectedIndex]["UnitPrice"] = dataReader["UnitPrice"];
            bgr[selectedIndex]["Discount"] = dataReader["Discount"];
            bgr[selectedIndex]["InvoiceAmt"] = dataReader["InvoiceAmt"];
            bgr[selectedIndex]["LotNumber"] = dataReader["LotNumber"];
            bgr[selectedIndex]["ExpiryDate"] = dataReader["ExpiryDate"];
            bgr[selectedIndex]["TaxCode"] = dataReader["TaxCode"];
            bgr[selectedIndex]["TaxRate"] = dataReader["TaxRate"];
            bgr[selectedIndex]["TaxAmt"] = dataReader["TaxAmt"];
            bgr[selectedIndex]["SalesAgent"] = dataReader["SalesAgent"];
            bgr[selectedIndex]["DisplayOrder"] = dataReader["DisplayOrder"];
            bgr[selectedIndex]["AlwaysByWeight"] = dataReader["AlwaysByWeight"];
            bgr[selectedIndex]["FOC"] = dataReader["FOC"];
            bgr[selectedIndex]["AFlag1"] = dataReader["AFlag1"];
            bgr[selectedIndex]["AFlag2"] = dataReader["AFlag2"];
            bgr[selectedIndex]["RefNo3"] = dataReader["RefNo3"];
            bgr[selectedIndex]["ProjectLink"] = dataReader["ProjectLink"];
            bgr[selectedIndex]["CommonDesc"] = dataReader["CommonDesc"];
            bgr[selectedIndex]["ITag"] = dataReader["ITag"];
            bgr[selectedIndex]["ICost"] = dataReader["ICost"];
            bgr[selectedIndex]["TraderLink"] = dataReader["TraderLink"];
            bgr[selectedIndex]["RefNo4"] = dataReader["RefNo4"];
            bgr[selectedIndex]["IRIF"] = dataReader["IRIF"];
            bgr[selectedIndex]["IQty"] = dataReader["IQty"];
            bgr[selectedIndex]["Cost"] = dataReader["Cost"];
            bgr[selectedIndex]["NetWeight"] = dataReader["NetWeight"];
            bgr[selectedIndex]["GrossWeight"] = dataReader["GrossWeight"];
            bgr[selectedIndex].EndEdit();
            // Moves bgs to the row for the copied product code; Find returns -1 when that code is
            // not present.
            BindingContext[bgs].Position = bgs.Find(bgr[selectedIndex]["ProductCode"]);
            bcd = true;
        }
        dataReader.Close();
        command.Parameters.Remove(parameter);
        // With no matching row bcd is only restored to true; otherwise the address and sales lines
        // are reloaded and bye() runs.
        if (!bcd)
        {
            bcd = true;
        }
        else
        {
            FillCustomerAddress();
            ReloadSalesLines(reference);
            bye();
        }
        FrmMain.ConnectionDb.Close();
    }

    /// <summary>
    /// Reloads InventoryR, with FrmMain.pdDate as its ExpiryDate parameter, and InventoryLocationR,
    /// while ble is unbound, then binds ble to biv.
    /// </summary>
    private void LoadInventoryReference()
    {
        var rows = bgv.Inventory.Rows.Count;
        const int maxInventoryRows = 40000;
        // The reload is skipped once Inventory holds 40000 rows or more, so 39999 rows still
        // reload; it is also skipped when FrmMain.pbIsInventory is false.
        if (rows >= maxInventoryRows)
        {
            return;
        }
        if (!FrmMain.pbIsInventory)
        {
            return;
        }
        Cursor.Current = Cursors.WaitCursor;
        if (bgv.InventoryLocationR.Count > 0)
        {
            bgv.InventoryLocationR.Clear();
        }
        if (bgv.InventoryR.Count > 0)
        {
            bgv.InventoryR.Clear();
        }
        ble.DataSource = null;
        baa.Parameters["ExpiryDate"].Value = FrmMain.pdDate;
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
        {
            FrmMain.ConnectionStd.Open();
        }
        // Each load has its own try, so a failed inventory query does not stop the location load.
        try
        {
            bgv.InventoryR.Load(baa.ExecuteReader());
        }
        catch
        {
        }
        try
        {
            bgv.InventoryLocationR.Load(bab.ExecuteReader());
        }
        catch
        {
        }
        FrmMain.ConnectionStd.Close();
        ble.DataSource = biv;
        Cursor.Current = Cursors.Default;
    }

    private void OnRefreshInventoryClick(object sender, EventArgs e)
    {
        // The location filter text is kept before the reload and selected again by exact match;
        // FindStringExact gives -1 if it is gone, which clears the selection.
        var szLocationFilter = blc.Text;
        LoadInventoryReference();
        blc.SelectedIndex = blc.FindStringExact(szLocationFilter);
        ShowRecordCount();
    }

    /// <summary>
    /// Opens FrmLotNumber for the current line's ProductCode and AutoNo and writes the returned
    /// LotNumber and ExpiryDate onto that line whatever the dialog result.
    /// </summary>
    private void SelectLotNumber()
    {
        var selectedIndex = BindingContext[bbg].Position;
        var szReference = "";
        var expiryDate = DateTime.Today;
        using (var lotNumber = new FrmLotNumber())
        {
            var productCode = bbg[selectedIndex]["ProductCode"].ToString();
            // AutoNo must hold an int for this cast.
            var autoNo = (int)bbg[selectedIndex]["AutoNo"];
            lotNumber.LoadData(productCode, autoNo);
            lotNumber.ShowDialog(this);
            szReference = lotNumber.szReference;
            expiryDate = lotNumber.dtExpiryDate;
        }
        bbg[selectedIndex]["LotNumber"] = szReference;
        bbg[selectedIndex]["ExpiryDate"] = expiryDate;
        bbg[selectedIndex].EndEdit();
        if (!bbu && !bbt)
        {
            EditRecord();
        }
    }

    /// <summary>
    /// Scans the bkz rows whose RefNo2 equals promoCode; each qualifying row overwrites result, so
    /// the last qualifying row decides and 0 is returned when none qualifies.
    /// </summary>
    private double CalculatePromotion(string promoCode, string productCode, double quantity)
    {
        var promoQty = 0.0;
        var discount = 0.0;
        var result = 0.0;
        var qtyByAmount = false;
        var fromForeignCurrency = false;
        var allExceed = false;
        // Single quotes are doubled so a code containing a quote still forms a valid filter
        // string.
        bkz.RowFilter = "RefNo2 = '" + promoCode.Replace("'", "''") + "'";
        for (var i = 0; i < bkz.Count; i++)
        {
            // Reset per row so a null or missing value reads as false or 0 instead of carrying
            // over from the previous row.
            qtyByAmount = false;
            fromForeignCurrency = false;
            allExceed = false;
            promoQty = 0;
            discount = 0;
            try
            {
                qtyByAmount = (bool)bkz[i]["QtyByAmt"];
            }
            catch
            {
            }
            try
            {
                fromForeignCurrency = (bool)bkz[i]["FromFrCurr"];
            }
            catch
            {
            }
            try
            {
                allExceed = (bool)bkz[i]["AllExceed"];
            }
            catch
            {
            }
            try
            {
                promoQty = (double)bkz[i]["PromoQty"];
            }
            catch
            {
            }
            try
            {
                discount = (double)bkz[i]["DiscPercent"];
            }
            catch
            {
            }
            // Without QtyByAmt, AllExceed rows apply to any product while other rows need a
            // matching ProductCode; FromFrCurr gives discount per whole PromoQty, otherwise the
            // flat discount once quantity reaches PromoQty.
            if (!qtyByAmount)
            {
                if (allExceed)
                {
                    if (fromForeignCurrency)
                    {
                        // Quantity 25, PromoQty 10 and discount 5 give Floor(2.5) = 2, so 10.
                        result = Math.Round(Math.Floor(quantity / promoQty) * discount, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else if (quantity >= promoQty)
                    {
                        result = discount;
                    }
                }
                else if (productCode == bkz[i]["ProductCode"].ToString())
                {
                    if (fromForeignCurrency)
                    {
                        // This path also counts whole promoQty: quantity 25, promoQty 10 and
                        // discount 5 give 10.
                        result = Math.Round(Math.Floor(quantity / promoQty) * discount, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else if (quantity >= promoQty)
                    {
                        result = discount;
                    }
                }
            }
            else if (allExceed)
            {
                // With QtyByAmt the discount is a percentage of quantity: quantity 200 and
                // DiscPercent 5 give 10, once quantity reaches PromoQty.
                if (quantity >= promoQty)
                {
                    result = Math.Round(((quantity * discount) / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            else if ((productCode == bkz[i]["ProductCode"].ToString()) && (quantity >= promoQty))
            {
                result = Math.Round(((quantity * discount) / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
            }
        }
        return result;
    }

    /// <summary>
    /// Creates the report chosen in bin through bbq.CreateReport, binds a schema matching its Tag
    /// and opens it in ReportDesigner; a new name set by the designer refreshes the report list.
    /// </summary>
    private void DesignReport()
    {
        bun = "";
        Cursor.Current = Cursors.WaitCursor;
        axs = new XtraReport();
        bbq.CreateReport(axs, int.Parse(bin.SelectedValue.ToString()));
        // These Tags get a master-detail set joining FrSOQuotation_MH.ID to
        // FrSOQuotation_DT.RefAutoNo; A4LV2P3GST joins FrSOCDetail to FrSOCTotal; any other Tag
        // gets a copy of bil.Table. Every table is a Clone, so the designer sees columns but no
        // rows.
        if (axs.Tag.ToString() == "A4P" || axs.Tag.ToString() == "A4LV2" || axs.Tag.ToString() == "A4PV2" || axs.Tag.ToString() == "ThermalP" || axs.Tag.ToString() == "A5LP3GST")
        {
            var dataTable = bkv.Tables["FrSOQuotation_MH"].Clone();
            var dataSet = new SODataSet();
            dataSet.Tables.Add(dataTable);
            dataTable = bkv.Tables["FrSOQuotation_DT"].Clone();
            dataSet.Tables.Add(dataTable);
            DataColumn column = dataSet.Tables["FrSOQuotation_MH"].Columns["ID"];
            DataColumn column2 = dataSet.Tables["FrSOQuotation_DT"].Columns["RefAutoNo"];
            var relation = new DataRelation("FrSOQuotation_DT", column, column2);
            dataSet.Relations.Add(relation);
            axs.DataSource = dataSet;
            axs.DataMember = "FrSOQuotation_MH";
        }
        else if (axs.Tag.ToString() == "A4LV2P3GST")
        {
            var columnTable = bkv.Tables["FrSOCDetail"].Clone();
            var columnDataSet = new SOColDataSet();
            columnDataSet.Tables.Add(columnTable);
            columnTable = bkv.Tables["FrSOCTotal"].Clone();
            columnDataSet.Tables.Add(columnTable);
            DataColumn column3 = columnDataSet.Tables["FrSOCDetail"].Columns["ID"];
            DataColumn column4 = columnDataSet.Tables["FrSOCTotal"].Columns["RefAutoNo"];
            var totalRelation = new DataRelation("FrSOCTotal", column3, column4);
            columnDataSet.Relations.Add(totalRelation);
            axs.DataSource = columnDataSet;
            axs.DataMember = "FrSOCDetail";
        }
        else
        {
            var detailTable = bil.Table.Clone();
            axs.DataSource = detailTable;
        }
        var socrystalReportViewer = new ReportDesigner();
        socrystalReportViewer.iID = int.Parse(bin.SelectedValue.ToString());
        socrystalReportViewer.szRepType = bej;
        socrystalReportViewer.xrDesignPanel.OpenReport(axs);
        try
        {
            socrystalReportViewer.ShowDialog();
        }
        finally
        {
            if (!string.IsNullOrEmpty(socrystalReportViewer.szNewName))
            {
                RefreshReportList(socrystalReportViewer.szNewName);
            }
            socrystalReportViewer.Dispose();
        }
    }

    /// <summary>
    /// Acts only when bgb is on index 0 and bin has a selection; it then rebuilds bem and selects
    /// the first entry whose text starts with reportName, or none.
    /// </summary>
    private void RefreshReportList(string reportName)
    {
        if (bgb.SelectedIndex != 0)
        {
            return;
        }
        if (bin.SelectedIndex == -1)
        {
            return;
        }
        // With bcw other than 2, only the bej type is listed; with 2, both types are rebuilt by
        // LoadReportTypes.
        if (bcw != 2)
        {
            // bin is bound to ben so bem is not its data source while it is cleared and refilled.
            bin.DataSource = ben;
            bem.Clear();
            bbq.SetComboBoxRep(bej, bem);
        }
        else
        {
            LoadReportTypes(false);
        }
        bin.DataSource = bem;
        bin.SelectedIndex = bin.FindString(reportName);
    }

    /// <summary>
    /// Fills bem with the "SOIN" reports followed by the "SOOR" reports, records each entry's type
    /// in beo, leaves ben as a shallow copy of bem and sets bej to "SOIN".
    /// </summary>
    private void LoadReportTypes(bool skipReset)
    {
        // bin is first bound to a copy of bem so it keeps a list while the three lists are
        // cleared; with skipReset true nothing is cleared and entries are appended to what the
        // lists hold.
        if (!skipReset)
        {
            var currentList = (ArrayList)bem.Clone();
            bin.DataSource = currentList;
            beo.Clear();
            bem.Clear();
            ben.Clear();
        }
        bbq.SetComboBoxRep("SOIN", bem);
        var table = new MiscTable();
        for (var i = 0; i < bem.Count; i++)
        {
            table = (MiscTable)bem[i];
            beo.Add(new MiscTable("SOIN", table.Description));
        }
        bbq.SetComboBoxRep("SOOR", ben);
        // Three SOIN and two SOOR reports leave five entries in bem, SOIN first.
        for (var i = 0; i < ben.Count; i++)
        {
            table = (MiscTable)ben[i];
            beo.Add(new MiscTable("SOOR", table.Description));
            bem.Add(table);
        }
        ben = (ArrayList)bem.Clone();
        bej = "SOIN";
    }

    /// <summary>
    /// Sets UseEmbeddedResources and ScriptsSource on the designer's report by name through
    /// TypeDescriptor, as the component model would.
    /// </summary>
    private void OnDesignerLoaded(object sender, DesignerLoadedEventArgs e)
    {
        var service = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
        TypeDescriptor.GetProperties(service.Report)["UseEmbeddedResources"].SetValue(service.Report, false);
        TypeDescriptor.GetProperties(service.Report)["ScriptsSource"].SetValue(service.Report, false);
    }

    /// <summary>
    /// Acts only when boc is enabled: it calls bbq.RefreshAutoSize with "SO", sets
    /// FrmMain.pbIsDebtor and sets bck.
    /// </summary>
    private void OnLookupEnter(object sender, EventArgs e)
    {
        if (boc.Enabled)
        {
            bbq.RefreshAutoSize(this, "SO");
            FrmMain.pbIsDebtor = true;
            bck = true;
        }
    }

    /// <summary>
    /// Fills bgl.Buyer through bbq.GetCustomerTable.
    /// </summary>
    private void LoadBuyers()
    {
        bbq.GetCustomerTable(bgl.Buyer);
    }

    /// <summary>
    /// Spreads the amount in bma over the lines in proportion to each line's UnitPrice minus
    /// InvoiceAmt, adds each share to InvoiceAmt and zeroes DiscPercent. It runs only while bci is
    /// set; an amount of zero or less returns early with bci still set.
    /// </summary>
    private void OnDiscountAmountLeave(object sender, EventArgs e)
    {
        if (!bci)
        {
            return;
        }
        var amount = 0.0;
        try
        {
            double.TryParse(bma.Text, out amount);
        }
        catch
        {
        }
        var outstanding = 0.0;
        var allocated = 0.0;
        if (!(amount > 0.0))
        {
            return;
        }
        for (var i = 0; i < bbg.Count; i++)
        {
            var lineAmount = 0.0;
            var invoiceAmt = 0.0;
            try
            {
                lineAmount = (double)bbg[i]["UnitPrice"];
            }
            catch
            {
            }
            try
            {
                invoiceAmt = (double)bbg[i]["InvoiceAmt"];
            }
            catch
            {
            }
            // outstanding sums UnitPrice minus InvoiceAmt over all lines and allocated sums
            // InvoiceAmt, which is then taken off the amount before spreading.
            outstanding += lineAmount - invoiceAmt;
            allocated += invoiceAmt;
        }
        amount -= allocated;
        allocated = 0.0;
        // Index and Count now refer to the filtered view, so the last line means the last line
        // with UnitPrice above 0.
        bbg.RowFilter = "UnitPrice >0";
        for (var i = 0; i < bbg.Count; i++)
        {
            var lineAmount = 0.0;
            var invoiceAmt = 0.0;
            try
            {
                lineAmount = (double)bbg[i]["UnitPrice"];
            }
            catch
            {
            }
            try
            {
                invoiceAmt = (double)bbg[i]["InvoiceAmt"];
            }
            catch
            {
            }
            lineAmount -= invoiceAmt;
            if (lineAmount > 0.0)
            {
                // Lines of 100 and 50 with nothing invoiced and an amount of 30: the first gets
                // 30*100/150 = 20, the last takes the remainder 30-20 = 10, so rounding
                // differences land on it.
                var share = (i == (bbg.Count - 1)) ? Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - allocated), FrmMain.piDecimal, FrmMain.pMRound)) : Convert.ToDouble(Math.Round(Convert.ToDecimal((amount * lineAmount) / outstanding), FrmMain.piDecimal, FrmMain.pMRound));
                allocated += share;
                // The stored amount is the share plus the existing InvoiceAmt, rounded through
                // decimal with FrmMain.piDecimal and FrmMain.pMRound.
                share = Convert.ToDouble(Math.Round(Convert.ToDecimal(share + invoiceAmt), FrmMain.piDecimal, FrmMain.pMRound));
                bbg[i]["DiscPercent"] = 0;
                bbg[i]["InvoiceAmt"] = share;
                bbg[i].EndEdit();
            }
        }
        bbg.RowFilter = "";
        bye();
        bci = false;
    }

    /// <summary>
    /// Acts only while bbu or bbt is set; text that does not parse gives 0, and IRIF changes on
    /// every line only when the weight differs exactly from bdn.
    /// </summary>
    private void OnWeightLeave(object sender, EventArgs e)
    {
        if (!bbu && !bbt)
        {
            return;
        }
        var weight = 0.0;
        try
        {
            double.TryParse(bhf.Text, out weight);
        }
        catch
        {
        }
        if (weight != bdn)
        {
            for (var i = 0; i < bbg.Count; i++)
            {
                bbg[i]["IRIF"] = weight;
                bbg[i].EndEdit();
            }
            bye();
            bdn = weight;
        }
    }

    private void OnUnitButtonClick(object sender, ButtonPressedEventArgs e)
    {
        ShowUnitPopup();
    }

    private void OnUnitKeyDown(object sender, KeyEventArgs e)
    {
        var keyCode = e.KeyCode;
        // Navigation keys pass through; any other key opens the unit popup.
        if (keyCode == Keys.Return || keyCode == Keys.Tab || keyCode == Keys.Up || keyCode == Keys.Down)
        {
            return;
        }
        ShowUnitPopup();
    }

    private void OnUnitKeyPress(object sender, KeyPressEventArgs e)
    {
        // Marking every key press handled stops typed characters reaching the editor, so the unit
        // changes only through the popup.
        e.Handled = true;
    }

    /// <summary>
    /// Chooses the unit list for the current line: OnTheFly lines get bfd filled for their product,
    /// UM "SET" or "SET_UNIT" uses bfc after bym(), and others get bfe filled from Weight. The
    /// popup is then shown over the focused cell of bmg on tab 0, else of bnd.
    /// </summary>
    private void ShowUnitPopup()
    {
        var selectedIndex = BindingContext[bbg].Position;
        if (selectedIndex == -1)
        {
            return;
        }
        // OnTheFly must hold a bool for this cast.
        var onTheFly = (bool)bbg[selectedIndex]["OnTheFly"];
        if (onTheFly)
        {
            var productCode = bbg[selectedIndex]["ProductCode"].ToString();
            FrmMain.SetDataGridComboUnitSetMany(productCode, bfd);
            bbi.orv.DataSource = bfd;
        }
        else if (bbg[selectedIndex]["UM"].ToString().Trim() == "SET" || bbg[selectedIndex]["UM"].ToString().Trim() == "SET_UNIT")
        {
            bym();
            bbi.orv.DataSource = bfc;
        }
        else
        {
            // bfe is cleared first so units from the previous line do not pile up.
            bfe.Clear();
            FrmMain.SetComboBoxDataUN(bbg[selectedIndex]["Weight"].ToString(), bfe);
            bbi.orv.DataSource = bfe;
        }
        System.Drawing.Rectangle cellRect;
        if (bme.SelectedTabPageIndex == 0)
        {
            cellRect = FrmMain.GetCellRect(bmg, bmg.FocusedRowHandle, bmg.FocusedColumn);
        }
        else
        {
            cellRect = FrmMain.GetCellRect(bnd, bnd.FocusedRowHandle, bnd.FocusedColumn);
        }
        bbj.Show(bmf, cellRect);
    }

    private void OnUnitPopupKeyDown(object sender, KeyEventArgs e)
    {
        // Return commits through ccr(); F4 closes the popup and focuses bmg; other keys do nothing
        // here.
        switch (e.KeyValue)
        {
            case (int)Keys.Return:
                ccr();
                return;

            case (int)Keys.F4:
                bbj.Close();
                bmg.Focus();
                return;
        }
    }

    private void OnUnitPopupClick(object sender, EventArgs e)
    {
        // A click commits the same way as Return, through ccr().
        ccr();
    }
 }
}
